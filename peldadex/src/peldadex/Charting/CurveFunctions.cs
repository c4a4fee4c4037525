using System;
using System.Collections.Generic;
using System.Drawing;

namespace peldadex.Charting
{
    /// <summary>
    /// Least-squares polynomial fit for the trend pane.
    /// </summary>
    public static class CurveFunctions
    {
        /// <summary>
        /// Coefficients of the polynomial of the given degree that fits the points best, from the
        /// intercept up (coef[1] is the slope of a line). Solves the normal equations by Gaussian
        /// elimination.
        /// </summary>
        public static List<double> FindPolynomialLeastSquaresFit(List<PointF> points, int degree)
        {
            int n = degree + 1;
            double[,] m = new double[n, n + 1];
            foreach (PointF pt in points)
                for (int r = 0; r < n; r++)
                {
                    for (int c = 0; c < n; c++)
                        m[r, c] += Math.Pow(pt.X, r + c);
                    m[r, n] += pt.Y * Math.Pow(pt.X, r);
                }

            for (int col = 0; col < n; col++)
            {
                int pivot = col;
                for (int r = col + 1; r < n; r++)
                    if (Math.Abs(m[r, col]) > Math.Abs(m[pivot, col]))
                        pivot = r;
                for (int c = 0; c <= n; c++)
                {
                    double tmp = m[col, c]; m[col, c] = m[pivot, c]; m[pivot, c] = tmp;
                }
                for (int r = 0; r < n; r++)
                {
                    if (r == col) continue;
                    double factor = m[r, col] / m[col, col];
                    for (int c = col; c <= n; c++)
                        m[r, c] -= factor * m[col, c];
                }
            }

            List<double> coef = new List<double>();
            for (int r = 0; r < n; r++)
                coef.Add(m[r, n] / m[r, r]);
            return coef;
        }

        /// <summary>Value of the polynomial with these coefficients (intercept first) at x.</summary>
        public static double F(List<double> coef, double x)
        {
            double y = 0;
            for (int i = coef.Count - 1; i >= 0; i--)
                y = y * x + coef[i];
            return y;
        }
    }
}
