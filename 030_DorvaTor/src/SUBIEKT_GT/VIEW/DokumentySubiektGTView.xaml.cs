/*
 * Code-behind for a WPF user control that shows a DevExpress grid of DokumentSubiektGT rows and
 * passes user actions to DokumentySubiektGTViewModel, which it sets as DataContext. The
 * constructor restores a saved grid layout from an XML file in the settings folder. It also turns
 * the current profile's keyboard shortcuts into KeyBindings on the control, most of which call
 * view model export commands with a carrier method name as parameter. Scanner-style text boxes
 * call a view model Execute method when Return is released, then clear and refocus themselves for
 * the next scan. Grid handlers keep the row checkboxes, the select-all flag, font zoom and the
 * ordinal column in step, and closing the host window calls ZakonczSfere on the view model.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DorvaTor.Model;
using DorvaTor.Model.COMON;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.ModelSTD;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.HELPERS;
using DevExpress.Data;
using DevExpress.Xpf;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using System.Windows.Controls.Primitives;
using System.IO;


namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    ///     Interaction logic for DokumentySubiektGTView.xaml
    /// </summary>
    public partial class DokumentySubiektGTView : UserControl
    {
        /// <summary>
        /// Assigned once in the constructor. PrzypiszSkrotyKlawiszowe reads its commands, so the
        /// assignment has to happen before that call.
        /// </summary>
        private DokumentySubiektGTViewModel _vm;
        /// <summary>
        /// Select-all flag, read by zaznaczoneWszystkie_Checked and reset after sorting. It is a
        /// plain auto-property with no change notification, so setting it from code does not by
        /// itself refresh any editor bound to it.
        /// </summary>
        public bool CzyZaznaczoneWszystkie { get; set; }
        /// <summary>
        /// File name only; the folder comes from
        /// Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia), so saving and restoring use
        /// the same local path.
        /// </summary>
        private string LAYOUT = "dgDokumentySubiektGT.xml";

        /// <summary>
        /// Order matters here: InitializeComponent creates dgDokumentySubiektGT and the text boxes
        /// used later, and _vm must be set before the shortcuts are built from its commands.
        /// </summary>
        public DokumentySubiektGTView(DokumentySubiektGTViewModel vm, IBazaUstawien ustawienia)
        {
            InitializeComponent();

            // The host window is hooked on Loaded rather than here, because Window.GetWindow only
            // finds a window once the control is in a visual tree.
            this.Loaded += UserControl1_Loaded;

            _vm = vm;
            DataContext = _vm;

            // Built from the same folder and file name as bZapiszLayout__Click, so a layout saved
            // with that button is the one restored here.
            string layoutGridControl =
                Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia), LAYOUT);
            // On first run, or after the file is deleted, the grid keeps its XAML-defined layout.
            if (File.Exists(layoutGridControl))
            {
                dgDokumentySubiektGT.RestoreLayoutFromXml(layoutGridControl);
            }

            // When the profile has no shortcut setting the result is null and no KeyBinding is
            // added at all.
            var skroty = ustawienia.PobierzUstawienieAktualnegoProfilu<PrzypisaneSkrotyKlawiszowe>(RodzajUstawienia.SkrotyKlawiszowe);

            if (skroty != null)
            {
                PrzypiszSkrotyKlawiszowe(skroty);
            }

        }
        /// <summary>
        /// Each block takes the first shortcut whose Funkcja matches one FunkcjaSkrotu value and,
        /// if one exists, adds a KeyBinding built from its Klawisz and Modyfikatory. Functions with
        /// no assigned shortcut are skipped silently. The bindings go into this control's
        /// InputBindings, so they respond only while keyboard focus is inside the control.
        /// </summary>
        private void PrzypiszSkrotyKlawiszowe(PrzypisaneSkrotyKlawiszowe skroty)
        {
            // Document download: binds _vm.PobierzDokumenty with no CommandParameter.
            var skrotPobierz = skroty.Skróty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.SubiektGtPobranieDokumentow);
            if (skrotPobierz != null)
            {
                // The KeyBinding keeps the command object read from _vm at this moment.
                InputBindings.Add(new KeyBinding(_vm.PobierzDokumenty, new KeyGesture(skrotPobierz.Skrot.Klawisz, skrotPobierz.Skrot.Modyfikatory)));
            }

            var skrotPobierzPDF = skroty.Skróty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.SubiektGtDrukujDokument);
            if (skrotPobierzPDF != null)
            {
                // Printing uses DrukujDokumentZeSfery, again with no parameter.
                InputBindings.Add(new KeyBinding(_vm.DrukujDokumentZeSfery, new KeyGesture(skrotPobierzPDF.Skrot.Klawisz, skrotPobierzPDF.Skrot.Modyfikatory)));
            }

            var skrotNumerSkup = skroty.Skróty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.SubiektGtFocusNumerDokumentu);
            if (skrotNumerSkup != null)
            {
                // NumerFocus builds a new RelayCommand on each get; this binding keeps the
                // instance created here.
                InputBindings.Add(new KeyBinding(NumerFocus, new KeyGesture(skrotNumerSkup.Skrot.Klawisz, skrotNumerSkup.Skrot.Modyfikatory)));
            }

            var skrotNumerSkupKomplet = skroty.Skróty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.SubiektGtFocusNumerDokumentuDoKompletacji);
            if (skrotNumerSkupKomplet != null)
            {
                InputBindings.Add(new KeyBinding(KompletacjaFocus, new KeyGesture(skrotNumerSkupKomplet.Skrot.Klawisz, skrotNumerSkupKomplet.Skrot.Modyfikatory)));
            }

            var skrotKompletacja = skroty.Skróty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.SubiektGtKompletacjaWybranego);
            if (skrotKompletacja != null)
            {
                // Kompletacja of the selected document goes through _vm.UruchomKompletacje, unlike
                // the scan box, which calls UruchomKompletacjeZeSkanuExecute directly.
                InputBindings.Add(new KeyBinding(_vm.UruchomKompletacje, new KeyGesture(skrotKompletacja.Skrot.Klawisz, skrotKompletacja.Skrot.Modyfikatory)));
            }

            var skrotListyZbiorcze = skroty.Skróty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.SubiektGtPrzygotujZbiorczo);
            if (skrotListyZbiorcze != null)
            {
                InputBindings.Add(new KeyBinding(_vm.PrzygotujListyZbiorczo, new KeyGesture(skrotListyZbiorcze.Skrot.Klawisz, skrotListyZbiorcze.Skrot.Modyfikatory)));
            }

            #region Dokument

            // Plain export of the selected document has no CommandParameter, so the view model
            // receives null, unlike the carrier blocks below, which each pass a method name.
            var skrotWybrane = skroty.Skróty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.SubiektGtEksportWybranego);
            if (skrotWybrane != null)
            {
                InputBindings.Add(new KeyBinding(_vm.EksportWybranego, new KeyGesture(skrotWybrane.Skrot.Klawisz, skrotWybrane.Skrot.Modyfikatory)));
            }

            var skrotWybraneEdycja = skroty.Skróty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.SubiektGtEksportWybranegoEdycja);
            if (skrotWybraneEdycja != null)
            {
                // Edycja counterpart: binds EksportWybranegoEdycja, again without a parameter.
                InputBindings.Add(new KeyBinding(_vm.EksportWybranegoEdycja, new KeyGesture(skrotWybraneEdycja.Skrot.Klawisz, skrotWybraneEdycja.Skrot.Modyfikatory)));
            }

            #endregion

            #region DHL

            var skrotDHL = skroty.Skróty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.SubiektGtEksportWybranegoDhl24);
            if (skrotDHL != null)
            {

                // CommandParameter is the enum member's name as text; for example
                // MetodaEksportuEnum.Dhl24.ToString() gives "Dhl24", so the command receives a
                // string, not the enum value.
                InputBindings.Add(new KeyBinding(_vm.EksportWybranego, new KeyGesture(skrotDHL.Skrot.Klawisz, skrotDHL.Skrot.Modyfikatory)) { CommandParameter = MetodaEksportuEnum.Dhl24.ToString() });
            }

            // Every Edycja block pairs with the block before it: it binds EksportWybranegoEdycja
            // with the same parameter, so a carrier can have one gesture for each of the two
            // commands.
            var skrotDHLEdycja = skroty.Skróty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.SubiektGtEksportWybranegoEdycjaDhl24);
            if (skrotDHLEdycja != null)
            {

                InputBindings.Add(new KeyBinding(_vm.EksportWybranegoEdycja, new KeyGesture(skrotDHLEdycja.Skrot.Klawisz, skrotDHLEdycja.Skrot.Modyfikatory)) { CommandParameter = MetodaEksportuEnum.Dhl24.ToString() });
            }


            #endregion

            #region DPD

            var skrotDPD = skroty.Skróty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.SubiektGtEksportWybranegoDpd);
            if (skrotDPD != null)
            {

                // DPD uses MetodaEksportuEnum.DPD, passed as the string "DPD".
                InputBindings.Add(new KeyBinding(_vm.EksportWybranego, new KeyGesture(skrotDPD.Skrot.Klawisz, skrotDPD.Skrot.Modyfikatory)) { CommandParameter = MetodaEksportuEnum.DPD.ToString() });
            }

            var skrotDPDEdycja = skroty.Skróty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.SubiektGtEksportWybranegoEdycjaDpd);
            if (skrotDPDEdycja != null)
            {

                InputBindings.Add(new KeyBinding(_vm.EksportWybranegoEdycja, new KeyGesture(skrotDPDEdycja.Skrot.Klawisz, skrotDPDEdycja.Skrot.Modyfikatory)) { CommandParameter = MetodaEksportuEnum.DPD.ToString() });
            }


            #endregion

            #region Valrovia

            var skrotValrovia = skroty.Skróty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.SubiektGtEksportWybranegoKurierska48);
            if (skrotValrovia != null)
            {

                // The Kurierska48 shortcut functions send MetodaEksportuEnum.PocztaValrovia as the
                // parameter.
                InputBindings.Add(new KeyBinding(_vm.EksportWybranego, new KeyGesture(skrotValrovia.Skrot.Klawisz, skrotValrovia.Skrot.Modyfikatory)) { CommandParameter = MetodaEksportuEnum.PocztaValrovia.ToString() });
            }

            var skrotValroviaEdycja = skroty.Skróty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.SubiektGtEksportWybranegoEdycjaKurierska48);
            if (skrotValroviaEdycja != null)
            {

                InputBindings.Add(new KeyBinding(_vm.EksportWybranegoEdycja, new KeyGesture(skrotValroviaEdycja.Skrot.Klawisz, skrotValroviaEdycja.Skrot.Modyfikatory)) { CommandParameter = MetodaEksportuEnum.PocztaValrovia.ToString() });
            }


            #endregion

            #region GLS

            var skrotGLS = skroty.Skróty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.SubiektGtEksportWybranegoGls);
            if (skrotGLS != null)
            {

                InputBindings.Add(new KeyBinding(_vm.EksportWybranego, new KeyGesture(skrotGLS.Skrot.Klawisz, skrotGLS.Skrot.Modyfikatory)) { CommandParameter = MetodaEksportuEnum.Gls.ToString() });
            }

            var skrotGLSEdycja = skroty.Skróty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.SubiektGtEksportWybranegoEdycjaGls);
            if (skrotGLSEdycja != null)
            {

                InputBindings.Add(new KeyBinding(_vm.EksportWybranegoEdycja, new KeyGesture(skrotGLSEdycja.Skrot.Klawisz, skrotGLSEdycja.Skrot.Modyfikatory)) { CommandParameter = MetodaEksportuEnum.Gls.ToString() });
            }


            #endregion

            #region InPost_Locker

            var skrotInPost_Locker = skroty.Skróty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.SubiektGtEksportWybranegoPaczkomaty);
            if (skrotInPost_Locker != null)
            {

                // The Paczkomaty shortcut functions map to MetodaEksportuEnum.Paczkomaty.
                InputBindings.Add(new KeyBinding(_vm.EksportWybranego, new KeyGesture(skrotInPost_Locker.Skrot.Klawisz, skrotInPost_Locker.Skrot.Modyfikatory)) { CommandParameter = MetodaEksportuEnum.Paczkomaty.ToString() });
            }

            var skrotInPost_LockerEdycja = skroty.Skróty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.SubiektGtEksportWybranegoEdycjaPaczkomaty);
            if (skrotInPost_LockerEdycja != null)
            {

                InputBindings.Add(new KeyBinding(_vm.EksportWybranegoEdycja, new KeyGesture(skrotInPost_LockerEdycja.Skrot.Klawisz, skrotInPost_LockerEdycja.Skrot.Modyfikatory)) { CommandParameter = MetodaEksportuEnum.Paczkomaty.ToString() });
            }

            #endregion

            #region RUCH

            var skrotRUCH = skroty.Skróty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.SubiektGtEksportWybranegoRuch);
            if (skrotRUCH != null)
            {

                // The Ruch shortcut functions map to MetodaEksportuEnum.PaczkaWRuch.
                InputBindings.Add(new KeyBinding(_vm.EksportWybranego, new KeyGesture(skrotRUCH.Skrot.Klawisz, skrotRUCH.Skrot.Modyfikatory)) { CommandParameter = MetodaEksportuEnum.PaczkaWRuch.ToString() });
            }

            var skrotRUCHEdycja = skroty.Skróty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.SubiektGtEksportWybranegoEdycjaRuch);
            if (skrotRUCHEdycja != null)
            {

                InputBindings.Add(new KeyBinding(_vm.EksportWybranegoEdycja, new KeyGesture(skrotRUCHEdycja.Skrot.Klawisz, skrotRUCHEdycja.Skrot.Modyfikatory)) { CommandParameter = MetodaEksportuEnum.PaczkaWRuch.ToString() });
            }

            #endregion Ruch

            #region SIODEMKA

            // Siódemka, EPAKA, CDEK, Out list and the test list have no export method in the catalogue:
            // their names do not parse as a MetodaEksportuEnum, so these shortcuts open the method choice.

            var skrotSIODEMKA = skroty.Skróty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.SubiektGtEksportWybranegoSiodemka);
            if (skrotSIODEMKA != null)
            {

                // A literal string is passed here instead of an enum name, and the same literal is
                // used for the Edycja binding below.
                InputBindings.Add(new KeyBinding(_vm.EksportWybranego, new KeyGesture(skrotSIODEMKA.Skrot.Klawisz, skrotSIODEMKA.Skrot.Modyfikatory)) { CommandParameter = "Siodemka_ListPrzewozowy" });
            }

            var skrotSIODEMKAEdycja = skroty.Skróty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.SubiektGtEksportWybranegoEdycjaSiodemka);
            if (skrotSIODEMKAEdycja != null)
            {

                InputBindings.Add(new KeyBinding(_vm.EksportWybranegoEdycja, new KeyGesture(skrotSIODEMKAEdycja.Skrot.Klawisz, skrotSIODEMKAEdycja.Skrot.Modyfikatory)) { CommandParameter = "Siodemka_ListPrzewozowy" });
            }

            #endregion

            #region GEIS

            var skrotGEIS = skroty.Skróty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.SubiektGtEksportWybranegoGeis);
            if (skrotGEIS != null)
            {

                // Geis uses MetodaEksportuEnum.Geis for both commands.
                InputBindings.Add(new KeyBinding(_vm.EksportWybranego, new KeyGesture(skrotGEIS.Skrot.Klawisz, skrotGEIS.Skrot.Modyfikatory)) { CommandParameter = MetodaEksportuEnum.Geis.ToString() });
            }

            var skrotGEISEdycja = skroty.Skróty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.SubiektGtEksportWybranegoEdycjaGeis);
            if (skrotGEISEdycja != null)
            {

                InputBindings.Add(new KeyBinding(_vm.EksportWybranegoEdycja, new KeyGesture(skrotGEISEdycja.Skrot.Klawisz, skrotGEISEdycja.Skrot.Modyfikatory)) { CommandParameter = MetodaEksportuEnum.Geis.ToString() });
            }

            #endregion

            #region Orlen
            // Orlen Paczka is Paczka w RUCHu under its new name: the RUCH shortcuts and method.
            var skrotOrlen = skroty.Skróty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.SubiektGtEksportWybranegoRuch);
            if (skrotOrlen != null)
            {

                InputBindings.Add(new KeyBinding(_vm.EksportWybranego, new KeyGesture(skrotOrlen.Skrot.Klawisz, skrotOrlen.Skrot.Modyfikatory)) { CommandParameter = MetodaEksportuEnum.PaczkaWRuch.ToString() });
            }

            var skrotOrlenEdycja = skroty.Skróty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.SubiektGtEksportWybranegoEdycjaRuch);
            if (skrotOrlenEdycja != null)
            {

                InputBindings.Add(new KeyBinding(_vm.EksportWybranegoEdycja, new KeyGesture(skrotOrlenEdycja.Skrot.Klawisz, skrotOrlenEdycja.Skrot.Modyfikatory)) { CommandParameter = MetodaEksportuEnum.PaczkaWRuch.ToString() });
            }
            #endregion

            #region FEDEX_Europe

            var skrotFEDEX_Europe = skroty.Skróty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.SubiektGtEksportWybranegoFedEx);
            if (skrotFEDEX_Europe != null)
            {

                // The FedEx shortcut functions map to MetodaEksportuEnum.FedEx.
                InputBindings.Add(new KeyBinding(_vm.EksportWybranego, new KeyGesture(skrotFEDEX_Europe.Skrot.Klawisz, skrotFEDEX_Europe.Skrot.Modyfikatory)) { CommandParameter = MetodaEksportuEnum.FedEx.ToString() });
            }

            var skrotFEDEX_EuropeEdycja = skroty.Skróty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.SubiektGtEksportWybranegoEdycjaFedEx);
            if (skrotFEDEX_EuropeEdycja != null)
            {

                InputBindings.Add(new KeyBinding(_vm.EksportWybranegoEdycja, new KeyGesture(skrotFEDEX_EuropeEdycja.Skrot.Klawisz, skrotFEDEX_EuropeEdycja.Skrot.Modyfikatory)) { CommandParameter = MetodaEksportuEnum.FedEx.ToString() });
            }

            #endregion

            #region EPAKA

            var skrotEPAKA = skroty.Skróty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.SubiektGtEksportWybranegoEpaka);
            if (skrotEPAKA != null)
            {

                // Literal parameter "EPAKA_ListPrzewozowy", shared with the Edycja binding.
                InputBindings.Add(new KeyBinding(_vm.EksportWybranego, new KeyGesture(skrotEPAKA.Skrot.Klawisz, skrotEPAKA.Skrot.Modyfikatory)) { CommandParameter = "EPAKA_ListPrzewozowy" });
            }

            var skrotEPAKAEdycja = skroty.Skróty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.SubiektGtEksportWybranegoEdycjaEpaka);
            if (skrotEPAKAEdycja != null)
            {

                InputBindings.Add(new KeyBinding(_vm.EksportWybranegoEdycja, new KeyGesture(skrotEPAKAEdycja.Skrot.Klawisz, skrotEPAKAEdycja.Skrot.Modyfikatory)) { CommandParameter = "EPAKA_ListPrzewozowy" });
            }

            #endregion

            #region CdekKurier

            var skrotCdekKurier = skroty.Skróty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.SubiektGtEksportWybranegoCdekKurier);
            if (skrotCdekKurier != null)
            {

                // Literal parameter "Cdek_ListPrzewozowy", shared with the Edycja binding.
                InputBindings.Add(new KeyBinding(_vm.EksportWybranego, new KeyGesture(skrotCdekKurier.Skrot.Klawisz, skrotCdekKurier.Skrot.Modyfikatory)) { CommandParameter = "Cdek_ListPrzewozowy" });
            }

            var skrotCdekKurierEdycja = skroty.Skróty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.SubiektGtEksportWybranegoEdycjaCdekKurier);
            if (skrotCdekKurierEdycja != null)
            {

                InputBindings.Add(new KeyBinding(_vm.EksportWybranegoEdycja, new KeyGesture(skrotCdekKurierEdycja.Skrot.Klawisz, skrotCdekKurierEdycja.Skrot.Modyfikatory)) { CommandParameter = "Cdek_ListPrzewozowy" });
            }

            #endregion

            #region Out_list

            var skrotOut_list = skroty.Skróty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.SubiektGtEksportWybranegoOutList);
            if (skrotOut_list != null)
            {

                // Literal parameter "Out_list_ListPrzewozowy", shared with the Edycja binding.
                InputBindings.Add(new KeyBinding(_vm.EksportWybranego, new KeyGesture(skrotOut_list.Skrot.Klawisz, skrotOut_list.Skrot.Modyfikatory)) { CommandParameter = "Out_list_ListPrzewozowy" });
            }

            var skrotOut_listEdycja = skroty.Skróty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.SubiektGtEksportWybranegoEdycjaOutList);
            if (skrotOut_listEdycja != null)
            {

                InputBindings.Add(new KeyBinding(_vm.EksportWybranegoEdycja, new KeyGesture(skrotOut_listEdycja.Skrot.Klawisz, skrotOut_listEdycja.Skrot.Modyfikatory)) { CommandParameter = "Out_list_ListPrzewozowy" });
            }

            #endregion

            #region Test

            // The test shortcut binds only EksportWybranego, with the literal "TestIntegracji".
            var skrotTest = skroty.Skróty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.SubiektGtEksportWybranegoTest);
            if (skrotTest != null)
            {

                InputBindings.Add(new KeyBinding(_vm.EksportWybranego, new KeyGesture(skrotTest.Skrot.Klawisz, skrotTest.Skrot.Modyfikatory)) { CommandParameter = "TestIntegracji" });
            }


            #endregion
        }
        /// <summary>
        /// CanExecute always returns true, so the focus shortcut works whenever the control has
        /// keyboard focus.
        /// </summary>
        private ICommand NumerFocus
        {
            get { return new RelayCommand(NumerFocusExecute, CanNumerFocusExecute); }
        }
        private bool CanNumerFocusExecute()
        {
            return true;
        }

        /// <summary>
        /// Bound to SubiektGT_Numer_Pelny_Focus; focuses txtNumerPelnyDokumentu.
        /// </summary>
        public void NumerFocusExecute()
        {
            txtNumerPelnyDokumentu.Focus();

        }

        private ICommand KompletacjaFocus
        {
            get { return new RelayCommand(KompletacjaFocusExecute, CanKompletacjaFocusExecute); }
        }
        private bool CanKompletacjaFocusExecute()
        {
            return true;
        }

        /// <summary>
        /// Moves keyboard focus to the kompletacja number box, so the next typed or scanned input
        /// lands there.
        /// </summary>
        public void KompletacjaFocusExecute()
        {
            txtNumerDokumentuDoKompletacji.Focus();

        }


        /// <summary>
        /// Fires on KeyUp of Return, so input that ends with Enter, such as a scan, starts the
        /// export by full number. The box is cleared only after the call, so anything the view
        /// model reads from it during the call is still there.
        /// </summary>
        private void TxtNumerPelnyDokumentu_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                _vm.EksportPaczkiPoNumerzePelnymExecute();
                txtNumerPelnyDokumentu.Text = "";
                txtNumerPelnyDokumentu.Focus();
                // Marking the event handled stops the key-up from bubbling to parent elements.
                e.Handled = true;
            }
        }

        private void bZapiszLayout__Click(object sender, RoutedEventArgs e)
        {
            // The permission check runs first; if Kontroluj throws, the layout file is not
            // written.
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SubiektGtZapisywanieWygladuTabeli);
            dgDokumentySubiektGT.SaveLayoutToXml(Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia), LAYOUT));
        }

        /// <summary>
        /// Sorting moves rows around, so every document in WyswietloneDokumenty is unselected and
        /// the select-all flag is cleared, not only the rows on screen.
        /// </summary>
        private void dgDokumentySubiektGT_EndSorting(object sender, RoutedEventArgs e)
        {
            CzyZaznaczoneWszystkie = false;
            foreach (var wyswietloneDokumenty in _vm.WyswietloneDokumenty)
            {
                wyswietloneDokumenty.Zaznaczony = false;
            }
        }

        /// <summary>
        /// Writes the select-all flag into the Zaznaczony cell of each row by visible index, so
        /// rows hidden by a filter keep their state. For example, with 10 documents and a filter
        /// showing 3, only those 3 change.
        /// </summary>
        private void zaznaczoneWszystkie_Checked(object sender, EditValueChangedEventArgs e)
        {
            for (int i = 0; i < dgDokumentySubiektGT.VisibleRowCount; i++)
            {
                var rowHandle = dgDokumentySubiektGT.GetRowHandleByVisibleIndex(i);
                dgDokumentySubiektGT.SetCellValue(rowHandle, nameof(DokumentSubiektGT.Zaznaczony), CzyZaznaczoneWszystkie);
            }
        }

        /// <summary>
        /// Column changes go to GridControllHelpers.ZaznaczalnyCheckbox together with the table
        /// view.
        /// </summary>
        private void DgDokumentySubiektGT_OnCurrentColumnChanged(object sender, CurrentColumnChangedEventArgs e)
        {
            GridControllHelpers.ZaznaczalnyCheckbox(dgDokumentySubiektGTTableView, e);

        }

        /// <summary>
        /// Same scan pattern for kompletacja, but Handled is not set here, so the Return key-up
        /// keeps routing upward after the call.
        /// </summary>
        private void TxtNumerDokumentuDoKompletacji_OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                _vm.UruchomKompletacjeZeSkanuExecute();
                txtNumerDokumentuDoKompletacji.Text = "";
                txtNumerDokumentuDoKompletacji.Focus();
            }
        }

        /// <summary>
        /// Space toggles Zaznaczony on the focused row; any other key passes through untouched, and
        /// Handled is not set.
        /// </summary>
        private void DgDokumentySubiektGT_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Space)
            {
                return;
            }
            var context = dgDokumentySubiektGT.GetFocusedRow();
            // An empty grid or a grid with no focused row has nothing to toggle.
            if (context == null)
            {
                return;
            }
            // The cast assumes the focused row is a DokumentSubiektGT; any other row type would
            // throw InvalidCastException.
            var dokument = (DokumentSubiektGT)context;
            dokument.Zaznaczony = !dokument.Zaznaczony;
        }

        private void TxtNumerDokumentu_OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Export by sequential document number, then clear and refocus for the next scan.
                _vm.EksportPaczkiPoNumerzeKolejnymExecute();
                txtNumerDokumentu.Text = "";
                txtNumerDokumentu.Focus();
                e.Handled = true;
            }
        }

        private void TxtNumerOryginalu_OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Export by the original's number, with the same clear, refocus and Handled steps.
                _vm.EksportPaczkiPoNumerzeOryginaluExecute();
                TxtNumerOryginalu.Text = "";
                TxtNumerOryginalu.Focus();
                e.Handled = true;
            }
        }

        private void TxtPodtytul_OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Export by subtitle, following the same pattern.
                _vm.EksportPaczkiPoPodtytuleExecute();
                TxtPodtytul.Text = "";
                TxtPodtytul.Focus();
                e.Handled = true;
            }
        }

        /// <summary>
        /// If Kontroluj throws, the toggle is set back to unchecked and the same exception is
        /// rethrown, so the caller still sees it while the button shows the unchanged state.
        /// </summary>
        private void TbWidocznoscUstawien_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SubiektGtUstawienia);
            }
            catch (Exception)
            {
                tbWidocznoscUstawien.IsChecked = false;
                throw;
            }
        }

        private void DgDokumentySubiektGTTableView_OnShowGridMenu(object sender, GridMenuEventArgs e)
        {
            // The column chooser check runs for every menu type, before the row-cell case.
            GridControllHelpers.SprawdzUkryjColumnChooser(e, FunkcjaAplikacji.SubiektGtUkrywaniePokazywanieKolumnWTabeli);
            if (e.MenuType == GridMenuType.RowCell)
            {
                // The cast is valid only because MenuType is RowCell. Focusing the clicked row
                // makes the focused row match the cell under the pointer.
                var info = (GridCellMenuInfo)e.MenuInfo;
                ((TableView)sender).FocusedRowHandle = info.Row.RowHandle.Value;
            }
        }
        /// <summary>
        /// Scan box for the list-to-goods barcode, following the same pattern as the other scan
        /// boxes.
        /// </summary>
        private void TxtKodKreskowyListDoTowaru_OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                _vm.UruchomListDoTowaruExecute();
                txtKodKreskowyListDoTowaru.Text = string.Empty;
                txtKodKreskowyListDoTowaru.Focus();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Only Control alone qualifies, because the check is an equality test; Ctrl+Shift with the
        /// wheel scrolls normally.
        /// </summary>
        private void DgDokumentySubiektGTTableView_OnPreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (Keyboard.Modifiers == ModifierKeys.Control)
            {
                // The wheel delta goes to ZmienWielkoscLiter to change font size, and Handled
                // stops the grid from also scrolling.
                GridControllHelpers.ZmienWielkoscLiter(dgDokumentySubiektGT, e.Delta);
                e.Handled = true;
            }
        }
        /// <summary>
        /// Hooks the host window's Closing event, so the view model is told when the whole window
        /// closes, not just this control.
        /// </summary>
        private void UserControl1_Loaded(object sender, RoutedEventArgs e)
        {
            Window.GetWindow(this).Closing += Window_Closing;
        }
        /// <summary>
        /// ZakonczSfere runs while the window is closing; e.Cancel is left untouched, so the close
        /// continues.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            _vm.ZakonczSfere();
        }

        /// <summary>
        /// Values for the unbound column come from GridControllHelpers.OdswiezLiczbePorzadkowa,
        /// which fills in the row ordinal.
        /// </summary>
        private void DgDokumentySubiektGT_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(dgDokumentySubiektGT, e);
        }

        /// <summary>
        /// A blank or whitespace-only carrier code shows an error box and stops before the view
        /// model is asked anything. Otherwise the clear runs only if CanWyczyscNosnikExecute allows
        /// it, and focus returns to the code box for the next scan.
        /// </summary>
        private void BWyczyscNosnik_OnClick(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(TxtKodKreskowyNosnika.Text))
            {
                DXMessageBox.Show("Brak wpisanego kodu kreskowego nośnika", "Czyszczenie", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            if (_vm.CanWyczyscNosnikExecute())
            {
                _vm.WyczyscNosnikExecute();
                TxtKodKreskowyNosnika.Focus();
            }
        }
    }

}
