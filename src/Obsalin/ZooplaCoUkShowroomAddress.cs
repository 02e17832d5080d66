/*
 * Holds a showroom's postal address as eight string properties, each over a private field, with no
 * validation, trimming or type conversion, so every value, map coordinates included, is read back
 * exactly as assigned and is null until set. Below the properties sits a long run of static
 * methods, each returning its own fixed string literal; they need no instance, read no field and
 * do not depend on one another, so they may be called in any order.
 */
using Mapster;
using Newtonsoft.Json;
using Obsalin.Shared;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Timers;

namespace Obsalin
{
    public class ZooplaCoUkShowroomAddress
    {
        /// <summary>
        /// Every backing field is hidden from debugger views so an inspected object lists each
        /// value once, under its property.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _pincode;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _addressLine1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _addressLine2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _locality;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _city;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _state;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _latitude;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _longitude;
        /// <summary>
        /// Pincode is the only property with a capital first letter; under Newtonsoft.Json's
        /// default naming it serializes as Pincode while the rest keep their lower-case spelling,
        /// and name-based mapping such as Mapster's also relies on these exact names.
        /// </summary>
        public string Pincode { get =>  _pincode;
            set => _pincode = value; }
        /// <summary>
        /// The two address lines are independent: either may be null or empty, and nothing here
        /// joins them or requires the second to be used only when the first is filled.
        /// </summary>
        public string addressLine1 { get =>  _addressLine1;
            set => _addressLine1 = value; }
        public string addressLine2 { get =>  _addressLine2;
            set => _addressLine2 = value; }
        /// <summary>
        /// Locality, city and state are free text; no lookup confirms that the locality lies in the
        /// city or the city in the state.
        /// </summary>
        public string locality { get =>  _locality;
            set => _locality = value; }
        public string city { get =>  _city;
            set => _city = value; }
        public string state { get =>  _state;
            set => _state = value; }
        /// <summary>
        /// Latitude is kept as a string rather than a number, so nothing parses or range-checks it:
        /// "12.97" is stored as text and "200" is accepted just as readily; code that needs a
        /// number must parse it, and double.Parse follows the current culture's decimal separator
        /// unless a culture is passed.
        /// </summary>
        public string latitude { get =>  _latitude;
            set => _latitude = value; }
        /// <summary>
        /// Longitude is set independently of latitude, so an object can hold one coordinate without
        /// the other; check both before using them as a pair.
        /// </summary>
        public string longitude { get =>  _longitude;
            set => _longitude = value; }

        /// <summary>
        /// Each static method takes no arguments and returns the same literal every time, with no
        /// side effects on the class or its instances.
        /// </summary>
        public static string k8ccb1a8c2e4bc69k28e611cbdbkc861()
        {
            return "kke3ka04k1139b6f9dd89ee98dd9655f";
        }

        public static string k8960fbecbe5b6b722d783dd115kdad6()
        {
            return "kbb29fkf1b43057b0d61fkd57c739374";
        }

        public static string d7d1ed1d9b286d80d402ed7b915f33d3()
        {
            return "kc3k158a99c04bda6644c3566b9aked1";
        }

        public static string kkbfcf216accca62606bd522k3e6416f()
        {
            return "f119b6e709804d65ac58b167d9240b24";
        }

        public static string kf375e35f98e987c9eb71e7bddb71d14()
        {
            return "kd1kd72de13e4d6kf63c4b74ek4b24ea";
        }

        public static string d381153076fdb74c353473421413f087()
        {
            return "c3c960d1cbfa138dced15d30aab48ebc";
        }

        public static string a5d057942770217a9d4d503e6ee0e613()
        {
            return "cabcdd5b1c616d775d23571ca838c276";
        }

        public static string f8d3db7f6008d08e4f2072a27ffcd469()
        {
            return "kfk58b148e728dfbba2219cad1a5226d";
        }

        public static string k1dbd38c1c2f8bae9aa2ke3d4e2k7661()
        {
            return "k5ef89209ba2ef24fek2b43402643e0b";
        }

        public static string k3ddbd21054dd39ef6bkdddf4645596e()
        {
            return "e751d235d8abe8e8b5376f6bffc64f9b";
        }

        public static string k9a7a4839010f92k3efe9a26d8714kk8()
        {
            return "b1d365ceaa58e33fe11ffe66d363ad41";
        }

        public static string k4df0cbb657k03ae77d2dea2fkd0d7db()
        {
            return "ef12876fa33b420a51feab829555e2ce";
        }

        public static string kbc473387f665ffb6dffke4bc38d4c8c()
        {
            return "f9c236a87a7b99c32e140490bcf3cc5b";
        }

        public static string k0k253a440ak9439f5bbk0dd119e9bk1()
        {
            return "kd2dd7018ck328af783af2af68cekc09";
        }

        public static string c4a05e5a383e6965ec9cc3d5a9549098()
        {
            return "c5aa16cb6c510bb30ecc307055734934";
        }

        public static string f2fd178ad4fcd4dee2fb5d04ec1d45fb()
        {
            return "kddd13ka27a2kck41e627554fd8e1828";
        }

        /// <summary>
        /// The methods continue in the same form; their results never change at runtime, so callers
        /// may cache them.
        /// </summary>
        public static string t90fc77e9dd81ca28249e2142b1a0024()
        {
            return "tc5c1t8ctd12c16e52cfe5088atabdac";
        }

        public static string t743027174db972c7b9da2etd4f1079t()
        {
            return "tt1e01acte3a89e6cta8dd6tbe20cf3a";
        }

        public static string t660ftbcf85a66ceat3t4bb2dt06tc8b()
        {
            return "t1d90da9bb207te4320d8t4de8a9f4b8";
        }

        public static string tfb1a57e73d9689681582ctbt9ec8f1f()
        {
            return "t20dcec8t0b778bfe0badc4dcatff629";
        }

        public static string taa4f49a1448t43ab993b0tfb2t90f1t()
        {
            return "t607f8be1064fd1dd442eb880adt2aff";
        }

        public static string tf75b758b0fadf80ba8d042dt05e565e()
        {
            return "tcdt0ta8556456t8t5ab9detd82t03c8";
        }

        public static string a6adbfcdf2ce2d07ffba674411af5fb4()
        {
            return "t6e52e1e6e19be5b77ed4516124b62c2";
        }

        public static string t3tc0d18551cdbttbb1f4a1e017ce08t()
        {
            return "t3a797fa4f95e8e6a45df494366a97ed";
        }

        public static string c5628e049054a970ef6561cb907b04fc()
        {
            return "fbd6240c47c6f904415ed4224f8d7c6b";
        }

        public static string t9a2b96dbf233bt94915c55d157553b7()
        {
            return "teebd0f0t12424ad83ee1af0dt01e7t1";
        }

        public static string te8d5f99c05145dd24b4c6a394ddft34()
        {
            return "td46667d943bdt37ca9973t0ccae8ct5";
        }

        /// <summary>
        /// Like its neighbours, this method reads no instance data and can be called without
        /// creating an address object.
        /// </summary>
        public static string tb79ce04fbad034d8f0bfa03c0b2e701()
        {
            return "cdc05610b4ecbfe61953c6bdaec9fc13";
        }

        public static string ta12b2be5700e6e308cbc39bfc7feta0()
        {
            return "t51t594f75t30d863d76856d66ab1tt6";
        }

        public static string t6t83dt6fcbef9c3d90ac97c3c6ffac7()
        {
            return "td0a7070f0ac16tf8695f977ct572c10";
        }

        public static string t2ab1ct46t9828f20t1f2536c96b36cf()
        {
            return "tae91ee500t26ca8b3bdb2t8db3ab5t7";
        }

        public static string tb1ee1b4f3e91baaaf0d315ftaa72dcc()
        {
            return "bada5cd7d493b9d12d5965b52fe5ee48";
        }

        public static string t6b8b905bd8313618cb4f1995a93900d()
        {
            return "c2906d9cfaa672eb132fe7e6ec53a554";
        }

        /// <summary>
        /// The last of the static methods follows the same form and leaves the address properties
        /// untouched.
        /// </summary>
        public static string tt6c1caab72t27t45cf98df95t4944f4()
        {
            return "t6a075d064t4b6316cd2262ec14f1t2f";
        }
    }
}
