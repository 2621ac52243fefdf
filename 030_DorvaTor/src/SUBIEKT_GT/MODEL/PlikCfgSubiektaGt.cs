/*
 * Builds a KonfiguracjaBazySubiektGT from the startup section of a deserialized cfg document.
 * Konwertuj copies the server and database name, passes the login through
 * StringUtilsStd.ZwrocDoZnakuAlboCaly with a backslash, and sets the authentication mode. startup
 * must be set, normally by XML deserialization, before Konwertuj is called.
 */
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Xml.Serialization;

namespace DorvaTor.SUBIEKT_GT.MODEL
{
    [Serializable()]
    [XmlRoot(ElementName = "cfg")]
    public class PlikCfgSubiektaGt
    {
        public PlikCfgSubiektaGt()
        {

        }
        public DaneUruchomieniaZPliku startup { get; set; }

        public KonfiguracjaBazySubiektGT Konwertuj()
        {
            KonfiguracjaBazySubiektGT k = new KonfiguracjaBazySubiektGT();
            // If startup is null, this line throws a NullReferenceException.
            k.Serwer = startup.sql_server;
            k.NazwaBazyDanych = startup.database;
            // A null or whitespace login leaves Uzytkownik at its default value.
            if (!string.IsNullOrWhiteSpace(startup.sql_login))
            {
                string auth = StringUtilsStd.ZwrocDoZnakuAlboCaly(startup.sql_login , @"\");
                k.Uzytkownik = auth;
            }

            // The match is exact and case-sensitive, so any other auth_mode value leaves
            // AutoryzacjaWindows at its default.
            if (startup.auth_mode == "MIXED")
            {
                k.AutoryzacjaWindows = false;
            }
            else if (startup.auth_mode == "WINDOWS")
            {
                k.AutoryzacjaWindows = true;
            }
            return k;
        }
    }

    
}
