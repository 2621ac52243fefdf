using System;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX
{
	/// <summary>
	/// Klasa służąca do wyznaczania gabarytu paczki w paczkomacie
	/// </summary>
	public class ObliczanieGabarytuPaczkomatu
	{
		/// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="maksymalneWymiaryPaczki">Maksymalne wymiary paczki pobrane z ustawień</param>
        public ObliczanieGabarytuPaczkomatu(UstawieniaDefinicjeMaksymalnychWymiarowPaczkiPaczkomat maksymalneWymiaryPaczki)
        {
            // Each size is stored as X, Y, Z. The order does not matter, because
            // WyznaczGabarytPaczkomatu sorts before comparing.
            _maksWymiarPaczkiZUstawienA = new decimal[] { maksymalneWymiaryPaczki.GabarytAWymiarX, maksymalneWymiaryPaczki.GabarytAWymiarY, maksymalneWymiaryPaczki.GabarytAWymiarZ };
            _maksWymiarPaczkiZUstawienB = new decimal[] { maksymalneWymiaryPaczki.GabarytBWymiarX, maksymalneWymiaryPaczki.GabarytBWymiarY, maksymalneWymiaryPaczki.GabarytBWymiarZ };
            _maksWymiarPaczkiZUstawienC = new decimal[] { maksymalneWymiaryPaczki.GabarytCWymiarX, maksymalneWymiaryPaczki.GabarytCWymiarY, maksymalneWymiaryPaczki.GabarytCWymiarZ };
        }

        /// <summary>
        /// Konstrutor normalny
        /// </summary>
        /// <param name="maksWymiarPaczkiZUstawienA">Maksymalne wymiary paczki pobrane z ustawień</param>
        /// <param name="maksWymiarPaczkiZUstawienB">Maksymalne wymiary paczki pobrane z ustawień</param>
        /// <param name="maksWymiarPaczkiZUstawienC">Maksymalne wymiary paczki pobrane z ustawień</param>
        public ObliczanieGabarytuPaczkomatu(decimal[] maksWymiarPaczkiZUstawienA, decimal[] maksWymiarPaczkiZUstawienB, decimal[] maksWymiarPaczkiZUstawienC)
        {
            // Each array must hold at least three values, since indexes 0 to 2 are read.
            _maksWymiarPaczkiZUstawienA = maksWymiarPaczkiZUstawienA;
            _maksWymiarPaczkiZUstawienB = maksWymiarPaczkiZUstawienB;
            _maksWymiarPaczkiZUstawienC = maksWymiarPaczkiZUstawienC;
        }

        /// <summary>
        /// Rodzaj paczki paczkomat
        /// </summary>
        public TypPaczkiPaczkomat rodzajPaczkiPaczkomat { get; set; }

        /// <summary>
        /// Maksymalne wymiary paczki z definicji A
        /// </summary>
        private decimal[] _maksWymiarPaczkiZUstawienA { get; set; }

        /// <summary>
        /// Maksymalne wymiary paczki z definicji B
        /// </summary>
        private decimal[] _maksWymiarPaczkiZUstawienB { get; set; }

        /// <summary>
        /// Maksymalne wymiary paczki z definicji C
        /// </summary>
        private decimal[] _maksWymiarPaczkiZUstawienC { get; set; }

        /// <summary>
        /// Wyznacza gabaryt paczkomatu
        /// </summary>
        /// <param name="x">Długość w cm.</param>
        /// <param name="y">Szerokość w cm.</param>
        /// <param name="z">Wysokość w cm.</param>
        /// <returns>Rozmiar paczki paczkomat</returns>
        public TypPaczkiPaczkomat WyznaczGabarytPaczkomatu(decimal x, decimal y, decimal z)
        {
            var paczkaWymiaryPodane = new decimal[] { x, y, z };

            // Sorting both the package and the limits compares smallest with smallest, so a
            // package fits however it is turned. For example, package 40x10x30 becomes 10,30,40
            // and fits limit 38x64x12, which becomes 12,38,64.
            Array.Sort(paczkaWymiaryPodane);
            Array.Sort(_maksWymiarPaczkiZUstawienA);
            Array.Sort(_maksWymiarPaczkiZUstawienB);
            Array.Sort(_maksWymiarPaczkiZUstawienC);

            // Sizes are tried from A to C and the first that fits wins, so the limits are expected
            // to grow from A to C.
            if (paczkaWymiaryPodane[0] <= _maksWymiarPaczkiZUstawienA[0] && paczkaWymiaryPodane[1] <= _maksWymiarPaczkiZUstawienA[1]
                   && paczkaWymiaryPodane[2] <= _maksWymiarPaczkiZUstawienA[2])
            {
                rodzajPaczkiPaczkomat = TypPaczkiPaczkomat.A;
            }
            else if (paczkaWymiaryPodane[0] <= _maksWymiarPaczkiZUstawienB[0] && paczkaWymiaryPodane[1] <= _maksWymiarPaczkiZUstawienB[1]
                   && paczkaWymiaryPodane[2] <= _maksWymiarPaczkiZUstawienB[2])
            {
                rodzajPaczkiPaczkomat = TypPaczkiPaczkomat.B;
            }
            else if (paczkaWymiaryPodane[0] <= _maksWymiarPaczkiZUstawienC[0] && paczkaWymiaryPodane[1] <= _maksWymiarPaczkiZUstawienC[1]
                   && paczkaWymiaryPodane[2] <= _maksWymiarPaczkiZUstawienC[2])
            {
                rodzajPaczkiPaczkomat = TypPaczkiPaczkomat.C;
            }
            else
            {
                // A package exceeding size C in any sorted dimension throws instead of returning a
                // size.
                throw new InvalidOperationException("Wymiar paczki przekroczył maksymalny wymiar slotu");
            }

            // The result is also kept in rodzajPaczkiPaczkomat.
            return rodzajPaczkiPaczkomat;
        }
    }
}
