/*
 * Checks Proracun's sums for frames worked out by hand, each built as an ArrayList of Stap
 * members. Every case sets the shared static Stap.mIc first, because each member's reduced length
 * depends on it. Expected values follow from reduced length L·mIc/I and member midpoints.
 */
namespace ElasticnoTeziste.Tests
{
    using System;
    using System.Collections;
    using Xunit;

    /// <summary>
    /// The calculation job on frames whose results are worked out by hand.
    /// </summary>
    public class ProracunTests
    {
        /// <summary>
        /// Member from end (xi, yi) to end (xk, yk) with moment of inertia i.
        /// </summary>
        private static Stap Novi(double xi, double yi, double xk, double yk, double i)
        {
            return new Stap { Xi = xi, Yi = yi, Xk = xk, Yk = yk, I = i };
        }

        [Fact]
        public void PortalniRamImaTezisteNaOsiSimetrije()
        {
            Stap.mIc = 1.0;
            // With mIc = 1 and I = 1, reduced lengths are 4, 6 and 4, so G = 14, Sx = 4·2 + 6·4 +
            // 4·2 = 40 and Sy = 0 + 6·3 + 4·6 = 42. Then a = Sy/G = 3 and b = Sx/G = 20/7.
            ArrayList ram = new ArrayList { Novi(0, 0, 0, 4, 1), Novi(0, 4, 6, 4, 1), Novi(6, 4, 6, 0, 1) };

            Assert.Equal(14.0, Proracun.G(ram), 9);
            Assert.Equal(40.0, Proracun.Sx(ram), 9);
            Assert.Equal(42.0, Proracun.Sy(ram), 9);
            Assert.Equal(3.0, Proracun.a(ram), 9);
            Assert.Equal(20.0 / 7.0, Proracun.b(ram), 9);
            Assert.Equal(90.0, Proracun.Ty(ram), 9);
            Assert.Equal(0.0, Proracun.Txy(ram), 9);
            Assert.Equal(0.0, Proracun.Alfa(ram), 9);
            // With Alfa = 0, eta = y - b: two columns of 1216/147 and the beam of 6*(8/7)^2.
            Assert.Equal(512.0 / 21.0, Proracun.Eta(ram), 9);
        }

        [Fact]
        public void UgaoniRamImaZaokrenuteOse()
        {
            // Column (0,0)-(0,4) and beam (0,4)-(4,4): a = 1, b = 3, Ty = 40/3, Txy = 8,
            // tan(Alfa) = 0.6 and eta = (y - 0.6x)/sqrt(1.36).
            Stap.mIc = 1.0;
            ArrayList ram = new ArrayList { Novi(0, 0, 0, 4, 1), Novi(0, 4, 4, 4, 1) };

            Assert.Equal(1.0, Proracun.a(ram), 9);
            Assert.Equal(3.0, Proracun.b(ram), 9);
            Assert.Equal(40.0 / 3.0, Proracun.Ty(ram), 9);
            Assert.Equal(8.0, Proracun.Txy(ram), 9);
            Assert.Equal(Math.Atan(0.6), Proracun.Alfa(ram), 9);
            Assert.Equal(128.0 / 15.0 / 1.36, Proracun.Eta(ram), 9);
        }

        [Fact]
        public void KosiStapNosiRedukovanuDuzinu()
        {
            // L = 5 and I = 2 give Lredukovano = 2.5, which weights the midpoint (1.5, 2).
            Stap.mIc = 1.0;
            ArrayList stapovi = new ArrayList { Novi(0, 0, 3, 4, 2) };

            Assert.Equal(2.5, Proracun.G(stapovi), 9);
            Assert.Equal(5.0, Proracun.Sx(stapovi), 9);
            Assert.Equal(3.75, Proracun.Sy(stapovi), 9);
        }

        [Fact]
        public void UporedniMomentInercijeMenjaRedukovaneDuzine()
        {
            // With mIc = 1 the beam's I = 2 halves its reduced length, so G = 4 + 3 = 7. With mIc
            // = 2 every reduced length doubles, giving G = 14 and twice Ty, while b is a ratio and
            // stays put.
            ArrayList ram = new ArrayList { Novi(0, 0, 0, 4, 1), Novi(0, 4, 6, 4, 2) };
            Stap.mIc = 1.0;
            double g1 = Proracun.G(ram), ty1 = Proracun.Ty(ram), b1 = Proracun.b(ram);
            Stap.mIc = 2.0;

            Assert.Equal(7.0, g1, 9);
            Assert.Equal(14.0, Proracun.G(ram), 9);
            Assert.Equal(2 * ty1, Proracun.Ty(ram), 9);
            Assert.Equal(b1, Proracun.b(ram), 9);
            // Puts mIc back so later code reading the static field sees 1 again.
            Stap.mIc = 1.0;
        }

        [Fact]
        public void UspravanStapDajeAlfuPolaPi()
        {
            Stap.mIc = 1.0;
            // The vertical member lies on x = 2 = a, so Ty = 0. These two checks use exact
            // equality, with no precision argument.
            ArrayList stapovi = new ArrayList { Novi(2, 0, 2, 5, 1) };

            Assert.Equal(0.0, Proracun.Ty(stapovi));
            Assert.Equal(Math.PI / 2, Proracun.Alfa(stapovi));
        }
    }
}
