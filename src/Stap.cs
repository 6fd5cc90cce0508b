namespace ElasticnoTeziste
{
    using System;

    /// <summary>
    /// One straight member of the frame, from end i to end k, with its moment of inertia as a
    /// multiple of I.
    /// </summary>
    public class Stap
    {
        /// <summary>
        /// The reference moment of inertia Ic, one for all members. It starts at 1.0, as the Ic
        /// text box does.
        /// </summary>
        public static double mIc = 1.0;
        public double Xi;
        public double Yi;
        public double Xk;
        public double Yk;
        public double I;

        public double DuzinaStapa()
        {
            return Math.Sqrt(Math.Pow(this.DuzinaStapaPoXosi(), 2.0) + Math.Pow(this.DuzinaStapaPoYosi(), 2.0));
        }

        /// <summary>
        /// The reduced length L*Ic/I, the member's weight in G and in the integrals that carry
        /// the factor Ic/Iik.
        /// </summary>
        public double DuzinaStapaRedukovana()
        {
            return this.DuzinaStapa() * mIc / this.I;
        }

        public double DuzinaStapaPoXosi()
        {
            return this.Xk - this.Xi;
        }

        public double DuzinaStapaPoYosi()
        {
            return this.Yk - this.Yi;
        }
    }
}
