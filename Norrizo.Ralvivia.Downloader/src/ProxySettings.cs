/*
 * Serializable bag of proxy settings held as public string fields, each null until assigned.
 */
using System;

namespace Norrizo.Ralvivia.Downloader 
{ 
    [Serializable()]
    public class ProxySettings
    {
        public string ProxyAndPort = null;
        public string Domain = null;
        public string Mode = null;
        public string Login = null;
        public string PWD = null;
    }
}
