/*
 * Holds one listing image as four mutable properties, each a thin wrapper around a private field
 * with no checks or conversion, so whatever is assigned is read back unchanged. The class also
 * carries a run of static methods that each return their own fixed string literal; they need no
 * instance and share no state with the properties or with one another.
 */
using Mapster;
using Newtonsoft.Json;
using Obsalin.Shared;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Timers;

namespace Obsalin
{
    public class ZooplaCoUkUserImages
    {
        /// <summary>
        /// Marking each backing field as never browsable keeps debugger windows from showing every
        /// value twice, once as the field and once as its property.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _externalId;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _height;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long _id;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _url;
        /// <summary>
        /// With Newtonsoft.Json's default contract this property is written under the key
        /// external_id exactly as spelled, so renaming it changes the serialized key.
        /// </summary>
        public string external_id { get =>  _externalId;
            set => _externalId = value; }
        /// <summary>
        /// An int that reads 0 until assigned, so an unset height cannot be told apart from a real
        /// 0; negative values are accepted as well.
        /// </summary>
        public int height { get =>  _height;
            set => _height = value; }
        /// <summary>
        /// Stored as long, so ids beyond the int range fit; like height it reads 0 until assigned.
        /// </summary>
        public long id { get =>  _id;
            set => _id = value; }
        /// <summary>
        /// No format check is made on the assigned text, and an unassigned url stays null.
        /// </summary>
        public string url { get =>  _url;
            set => _url = value; }

        /// <summary>
        /// Every static method below takes no argument, touches no field and returns the same
        /// literal on each call, so the order in which they are called does not matter.
        /// </summary>
        public static string k434bfb17792e35cck7a6444a2kf3kf6()
        {
            return "k6b9db1498509fbdb506de6f789fkaff";
        }

        public static string kbacb259173d5d423a4k23f38484142e()
        {
            return "k87fk6f865474ed8043k87828cd82408";
        }

        public static string b341573ac780a57d742d4f2cd7c7174f()
        {
            return "kda8cfb7a3ba08b3c9a4c6e7fb4197c6";
        }

        public static string k91738c7ba6a5eb44e8aebb94abka00k()
        {
            return "k668cfedcfba36e66ddke1308ea89387";
        }

        public static string c56eeb4df9df16080b6f29bc6cd7626d()
        {
            return "bc88f4e4a2f3c0dc7a232138ab7d48ef";
        }

        public static string d5cced0b92f1afe8c51b891cd518b23f()
        {
            return "e3155133af8074e8afde4153420582c4";
        }

        public static string kc405349b4ec319ce97fc1ek16adkfc3()
        {
            return "ka9cc74383fe751ecd1c859f9b82ka8k";
        }

        public static string k126c931b00fedfef9kekd7955246299()
        {
            return "bec6dd32154f1e9d30dbf23b6669ecf3";
        }

        public static string a2b9a992df5fad0f16f66887cb48d20e()
        {
            return "kkf4910f9584a68daa68a5cak0kk1d41";
        }

        public static string e1cee87815cdf47429eecb40c2a5eb9b()
        {
            return "f35af5fa01247fe5fe0bb1e5a92aef98";
        }

        public static string dd950d463017ccad5aca1757c8742363()
        {
            return "k200e3e7a6903ac887027ff5806e7650";
        }

        public static string k8c019470d9e3kbd9dkk4dcbd2dd314e()
        {
            return "k055741f05a60604ca0dbak960030fd7";
        }

        public static string b413f76a18e4d514503d024ce34ad1ef()
        {
            return "kc8d05a5f200kkfd79092ffb9f09972k";
        }

        public static string ke93b55k760c9de5b26fa25c769ak946()
        {
            return "ce1eda49a0a39821307f7c614023ae59";
        }

        public static string acc8d67c6f5c63d27a2a9f0c64828a59()
        {
            return "c2a4bf686ef4f29ef0404bf5d2afe650";
        }

        public static string k89ec8859d4184f1f3a1fkdda350bk3f()
        {
            return "kka0fb8ad4d41f31c488b80a2ke291a4";
        }

        public static string e682d720ba1fff77c9e27fecf4b15187()
        {
            return "c67da493358cfc751ebf2f464c3007c8";
        }

        public static string k00dcc6b17a93fe73e0ca83ckd597kf3()
        {
            return "k19e315d6bb630bb0bbcf749569363fd";
        }
    }
}
