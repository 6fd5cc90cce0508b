/*
 * Static methods sum, over a list of Stap objects, values weighted by each element's
 * DuzinaStapaRedukovana. G is the plain sum of those weights; Sx and Sy weight the midpoints of
 * Yi..Yk and Xi..Xk, and a and b divide those sums by G. Ty, Txy and Eta recompute these quotients
 * internally, shift each element's end values by them, and sum a formula over the shifted ends;
 * Eta also rotates them by the angle Alfa derives from Txy and Ty. No state is shared, so the
 * methods can be called in any order.
 */
namespace ElasticnoTeziste
{
    using System;
    using System.Collections;

    public class Proracun : IDisposable
    {
        public Proracun()
        {
        }

        private void ReleaseResources()
        {
        }

        /// <summary>
        /// An empty list returns 0, so a and b then divide 0 by 0 and yield NaN. An element that is
        /// not a Stap becomes null through "as" and throws on the method call.
        /// </summary>
        public static double G(ArrayList nizStapova)
        {
            int i;
            double suma = 0;

            i = 0;
            // The count check guards the do-while, whose body would otherwise read element 0 of an
            // empty list.
            if (0 < nizStapova.Count)
            {
                do
                {
                    suma = (nizStapova[i] as Stap).DuzinaStapaRedukovana() + suma;
                    i = i + 1;
                } while (i < nizStapova.Count);
            }
            return suma;
        }

        public static double Sx(ArrayList nizStapova)
        {
            Stap stap;
            int i;
            double suma = 0;

            i = 0;
            if (0 < nizStapova.Count)
            {
                do
                {
                    stap = nizStapova[i] as Stap;
                    double sredina;

                    // Midpoint written as Yi plus half the difference; for example, Yi 2 and Yk 6
                    // give 2 + 2 = 4.
                    sredina = (stap.Yk - stap.Yi) * 0.5 + stap.Yi;
                    suma = stap.DuzinaStapaRedukovana() * sredina + suma;
                    i = i + 1;
                } while (i < nizStapova.Count);
            }
            return suma;
        }

        public static double Sy(ArrayList nizStapova)
        {
            Stap stap;
            int i;
            double suma = 0;

            i = 0;
            if (0 < nizStapova.Count)
            {
                do
                {
                    stap = nizStapova[i] as Stap;
                    double sredina;

                    sredina = (stap.Xk - stap.Xi) * 0.5 + stap.Xi;
                    suma = stap.DuzinaStapaRedukovana() * sredina + suma;
                    i = i + 1;
                } while (i < nizStapova.Count);
            }
            return suma;
        }

        /// <summary>
        /// Weighted mean of the Xi..Xk midpoints: weights 1 and 3 with midpoints 0 and 4 give Sy
        /// 12, G 4 and a 3.
        /// </summary>
        public static double a(ArrayList nizStapova)
        {
            return Sy(nizStapova)/G(nizStapova);
        }

        public static double b(ArrayList nizStapova)
        {
            // Same weighted mean as a, taken over the Yi..Yk midpoints.
            return Sx(nizStapova)/G(nizStapova);
        }

        public static double Ty(ArrayList nizStapova)
        {
            int i;
            double xk, xi;
            Stap stap;
            double suma = 0;
            i = 0;

            if (0 < nizStapova.Count)
            {
                do
                {
                    stap = nizStapova[i] as Stap;
                    double teziste2;
                    // teziste1 and teziste2 both equal a for the whole list, so each end is
                    // measured from that mean rather than from zero.
                    double teziste1 = Sy(nizStapova) / G(nizStapova);

                    xi = stap.Xi - teziste1;
                    teziste2 = Sy(nizStapova) / G(nizStapova);
                    xk = stap.Xk - teziste2;
                    // L/6*((2xk+xi)xk+(2xi+xk)xi) equals L/3*(xi²+xi·xk+xk²), the integral of the
                    // square of a value varying linearly from xi to xk. For example, weight 6, xi
                    // 1 and xk 2 give (5·2 + 4·1) = 14.
                    suma = stap.DuzinaStapaRedukovana() / 6 * ((xk * 2 + xi) * xk + (xi * 2 + xk) * xi) + suma;
                    i = i + 1;
                } while (i < nizStapova.Count);
            }
            return suma;
        }

        public static double Txy(ArrayList nizStapova)
        {
            Stap stap;
            int i;
            double suma = 0;

            i = 0;
            if (0 < nizStapova.Count)
            {
                do
                {
                    stap = nizStapova[i] as Stap;
                    double yk, tezisteYk, yi, tezisteYi, xk, tezisteXk, xi;
                    double tezisteXi = Sy(nizStapova) / G(nizStapova);

                    xi = stap.Xi - tezisteXi;
                    tezisteXk = Sy(nizStapova) / G(nizStapova);
                    xk = stap.Xk - tezisteXk;
                    tezisteYi = Sx(nizStapova) / G(nizStapova);
                    yi = stap.Yi - tezisteYi;
                    tezisteYk = Sx(nizStapova) / G(nizStapova);
                    yk = stap.Yk - tezisteYk;
                    // Same pattern as Ty, but the first factor of each product uses the shifted y
                    // values, so mixed x·y products are summed.
                    suma = stap.DuzinaStapaRedukovana() / 6 * ((yk * 2 + yi) * xk + (yi * 2 + yk) * xi) + suma;
                    i = i + 1;
                } while (i < nizStapova.Count);
            }
            return suma;
        }

        public static double Alfa(ArrayList nizStapova)
        {
            // When Ty is zero, PI/2 is returned instead of dividing. Otherwise Atan keeps the
            // result strictly between -PI/2 and PI/2.
            if (Ty(nizStapova) != 0) return Math.Atan(Txy(nizStapova) / Ty(nizStapova));
            else return Math.PI / 2;
        }

        public static double Eta(ArrayList nizStapova)
        {
            Stap stap;
            int i;
            double etaI, etaK;
            double suma = 0;

            i = 0;
            if (0 < nizStapova.Count)
            {
                do
                {
                    stap = nizStapova[i] as Stap;
                    double alfa4, alfa3, alfa2, alfa1, pomK, pomI, yk, tezisteYk, yi, tezisteYi, xk, tezisteXk, xi;
                    double tezisteXi = Sy(nizStapova) / G(nizStapova);

                    xi = stap.Xi - tezisteXi;
                    tezisteXk = Sy(nizStapova) / G(nizStapova);
                    xk = stap.Xk - tezisteXk;
                    tezisteYi = Sx(nizStapova) / G(nizStapova);
                    yi = stap.Yi - tezisteYi;
                    tezisteYk = Sx(nizStapova) / G(nizStapova);
                    yk = stap.Yk - tezisteYk;

                    // alfa1 through alfa4 each repeat Alfa's rule on the same list, so all four
                    // are equal.
                    if (Ty(nizStapova) != 0) alfa1 = Math.Atan(Txy(nizStapova) / Ty(nizStapova));
                    else alfa1 = Math.PI / 2;

                    if (Ty(nizStapova) != 0) alfa2 = Math.Atan(Txy(nizStapova) / Ty(nizStapova));
                    else alfa2 = Math.PI / 2;

                    pomI = Math.Cos(alfa1) * yi;
                    // etaI is yi·cos(alfa) − xi·sin(alfa), the shifted start values rotated by
                    // alfa; etaK applies the same rotation to the end values.
                    etaI = pomI - Math.Sin(alfa2) * xi;

                    if (Ty(nizStapova) != 0) alfa3 = Math.Atan(Txy(nizStapova) / Ty(nizStapova));
                    else alfa3 = Math.PI / 2;

                    if (Ty(nizStapova) != 0) alfa4 = Math.Atan(Txy(nizStapova) / Ty(nizStapova));
                    else alfa4 = Math.PI / 2;

                    pomK = Math.Cos(alfa3) * yk;
                    etaK = pomK - Math.Sin(alfa4) * xk;

                    // The same end-value formula as Ty, applied to the rotated values instead of
                    // the x values.
                    suma = stap.DuzinaStapaRedukovana() / 6 * ((etaK * 2 + etaI) * etaK + (etaI * 2 + etaK) * etaI) + suma;
                    i = i + 1;
                } while (i < nizStapova.Count);
            }
            return suma;
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only the disposing path calls ReleaseResources, which has an empty body.
            if (disposing) ReleaseResources();
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
