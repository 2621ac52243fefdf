// Stand-in for Subiekt nexo Sfera (InsERT), a host program that is not present here: only the types and members DorvaTor uses; nothing here talks to a host.
using System;
using System.Collections.Generic;
using InsERT.Moria.ModelDanych;
using InsERT.Mox.ObiektyBiznesowe;

namespace InsERT.Moria.Klienci
{
    public interface IPodmioty
    {
        IDane<Podmiot> Dane { get; }
    }
}

namespace InsERT.Moria.Asortymenty
{
    public interface IAsortymenty
    {
        IDane<Asortyment> Dane { get; }
    }

    public interface IMagazyny
    {
        IDane<InsERT.Moria.ModelDanych.Magazyn> Dane { get; }
    }
}

namespace InsERT.Moria.Flagi
{
    public interface IFlagiWlasne
    {
        bool NadajFlage(int idFlagi, Type typObiektu, long idObiektu);
        bool NadajFlage(int idFlagi, Type typObiektu, long idObiektu, string komentarz);
    }
}

namespace InsERT.Moria.Wydruki
{
    public interface IWydruki
    {
        IWydruk Utworz(InsERT.Moria.Wydruki.Enums.TypWzorcaWydruku typWzorca);
    }

    public interface IWydruk : IDisposable
    {
        object ObiektDoWydruku { get; set; }
        bool OstatniaOperacjaZakonczonaSukcesem { get; }
        void Drukuj(bool bezPodgladu);
        void DrukujDoPdf(string sciezkaPliku);
        IEnumerable<string> PobierzListeBledow();
    }
}

namespace InsERT.Moria.Wydruki.Enums
{
    public enum TypWzorcaWydruku
    {
        FakturaSprzedazy,
        FakturaUproszczona,
        FakturaDoParagonu,
        FakturaMarza,
        ParagonImienny,
        Paragon,
        ZamowienieOdKlienta,
        ZamowienieDoDostawcy,
        WydanieZewnetrzne,
        RozchodWewnetrzny,
        DrukDokumentuHandlowego,
        DrukFakturyVAT_All,
        DrukFakturyUproszczonej,
        DrukFakturyListowej,
        BlankFakturaMarzowa_A4,
        DrukPotwierdzeniaBiletuParkingowego,
        DrukParagonu,
        DrukZamowieniaOdKlienta,
        DrukZamowieniaOdDostawcy,
        DrukWydaniaZewnetrznego,
        DrukRozchodzuWewnetrznego
    }
}

namespace InsERT.Moria.Urzadzenia
{
    public interface IFiskalizacjaDokumentu
    {
        event EventHandler<FiskalizacjaRozpoczetaEventArgs> RozpoczetoFiskalizacje;
        event EventHandler<FiskalizacjaZablokowanaEventArgs> FiskalizacjaZablokowana;
        event EventHandler<FiskalizacjaPrzyjetaDoRealizacjiEventArgs> PrzyjetoPolecenieFiskalizacji;
        event EventHandler<FiskalizacjaZakonczonaEventArgs> ZakonczonoFiskalizacje;
        void Fiskalizuj(int idDokumentu, int idDrukarki);
    }

    public class FiskalizacjaRozpoczetaEventArgs : EventArgs
    {
    }

    public class FiskalizacjaZablokowanaEventArgs : EventArgs
    {
    }

    public class FiskalizacjaPrzyjetaDoRealizacjiEventArgs : EventArgs
    {
    }

    public class FiskalizacjaZakonczonaEventArgs : EventArgs
    {
    }
}

namespace InsERT.Mox.SlownikiWlasne
{
    public interface ISlownikiWlasne
    {
        object this[string nazwa] { get; }
    }
}

namespace InsERT.Mox.DataExtensions
{
    public interface IDataExtensionMetadataStore
    {
        IEnumerable<DataExtensionDefinition> GetExtensionsForEntityType(Type typEncji);
    }

    public interface IDataExtensionBehaviorMetadataStore
    {
        IDataExtensionBehavior GetExtensionBehavior(DataExtensionDefinition definicja);
    }

    public interface IDataExtensionBehavior
    {
        bool TryGetPropertyDisplayName(string nazwaPola, out string nazwaWyswietlana);
    }

    /// <summary>
    /// An extension of an entity type: the navigation property leading to it and its own entity type.
    /// </summary>
    public class DataExtensionDefinition
    {
        public string NavigationPropertyFromExtendedToExtension { get; set; }
        public ExtensionEntityType ExtensionEntityEdmOSpaceType { get; set; }
    }

    public class ExtensionEntityType
    {
        public IEnumerable<ExtensionMember> DeclaredMembers { get; set; }
    }

    public class ExtensionMember
    {
        public string Name { get; set; }
    }
}
