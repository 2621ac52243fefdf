using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using System;
using System.Xml.Serialization;

namespace DorvaTor.ModelSTD.ATRYBUTY
{
    /// <summary>
    /// XmlSerializer handles derived types stored in a list of the base type, such as
    /// AtrybutBase.Operacje, only when they are listed here with XmlInclude. A new operation
    /// subclass must be added here or serializing it fails.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(OperacjaNaAtrybucieRegex))]
    [XmlInclude(typeof(OperacjaNaAtrybucieUsunTekst))]
    [XmlInclude(typeof(OperacjaNaAtrybucieDodajTekst))]
    [XmlInclude(typeof(OperacjaNaAtryucieRzutujNaLiczbeRzeczywista))]
    [XmlInclude(typeof(OperacjaNaAtryucieRzutujNaLiczbeCalkowita))]
    [XmlInclude(typeof(OperacjaNaAtrybucieDodajCalkowita))]
    [XmlInclude(typeof(OperacjaNaAtrybucieDodajRzeczywista))]
    [XmlInclude(typeof(OperacjaNaAtryucieRzutujRzeczywistaNaLiczbeCalkowita))]
    [XmlInclude(typeof(OperacjaNaAtryucieZaokraglijWGore))]
    [XmlInclude(typeof(OperacjaNaAtryucieZaokraglijWDol))]
    [XmlInclude(typeof(OperacjaNaAtryucieZaokraglij))]
    /// <summary>
    /// Klasa bazowa operacji na atrybucie.
    /// </summary>
    public abstract class OperacjaNaAtrybucieBase
    {
        /// <summary>
        /// Nazwa obiektu.
        /// </summary>
        /// <returns></returns>
        public abstract string GetNazwa();

        /// <summary>
        /// Wykonanie operacji na wartości.
        /// </summary>
        /// <param name="wartosc"></param>
        /// <returns></returns>
        public abstract object Wykonaj(object wartosc);

        /// <summary>
        /// Rodzaj operacji.
        /// </summary>
        public RodzajOperacji Rodzaj { get; set; }

        /// <summary>
        /// Rodzaj atrybutu do przetwarzania.
        /// </summary>
        public RodzajAtrybutu OperacjaZ { get; set; }

        /// <summary>
        /// Rodzaj atrybutu na wyjściu.
        /// </summary>
        public RodzajAtrybutu OperacjaDo { get; set; }

        /// <summary>
        /// Nazwa operacji.
        /// </summary>
        public string NazwaOperacji { get; set; }

    }
}
