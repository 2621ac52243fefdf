using System;
using System.Runtime.Serialization;

namespace DorvaTor.Model.ALLEGRO.MODEL
{
    /// <summary>
    /// Dane pobrane dla transakcji na czas jednego eksportu; przed każdym eksportem tworzone od nowa.
    /// </summary>
    [Serializable]
    [DataContract(Name = "PobraneDane")]
    public class PobraneDane
    {
    }
}
