/*
 * Data source kinds numbered 0–26, with Nieznane as the default. WfMagHand, WfMagMag and WfMagZam
 * share one Description, so that text cannot map back to a single member. Inne, Zlecenie and every
 * member from 11 on have no Description.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.COMMON.ENUMS
{
    public enum Zrodlo { Nieznane = 0, [Description("InsERT Subiekt nexo")] SubiektNexo = 1, [Description("InsERT Sello")] Sello = 2, [Description("WAPRO Mag")] WfMagHand = 3, [Description("List ręczny")] Reczny = 4, [Description("WAPRO Mag")] WfMagMag = 5, Inne = 6, [Description("InsERT Subiekt GT")] SubiektGT = 7, Zlecenie = 8, [Description("WAPRO Mag")] WfMagZam = 9, [Description("Allegro.pl")] Allegro = 10, List=11, Magazyn=12, NexoMagazyn=13, DokumentMagazynowy=14, WMS=15, FBG=16, Etykietator=17, MojaPaczka=18, AllegroOneShipment=19, OneShipment=20, PRZEWOZNIK=21, Manifest=22, WydrukListu=23, WydrukMasowy=24, WydrukManifestu=25, EtykietaZewnetrzna=26 }
}
