/*
 * Samples a Bézier curve and fits a cubic Hermite spline through data points, and defines the
 * small point types they work on. Bezier.draw_bezier_curves steps a parameter t from 0 toward 1
 * and evaluates each point in Bernstein form, using binomial coefficients rebuilt from Pascal's
 * triangle for every term. SplineMath.SplineInsertPoint expects points ordered by x, which
 * SplinePointClass.DeSortX can provide in place. It solves a tridiagonal system for the slopes at
 * the inner points, with the end slopes fixed to the end secants. It then evaluates each requested
 * x on its interval, using a quadratic or linear polynomial through the nearest end points outside
 * the data range.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LineAduster
{
    class ClassLibrary
    {
        public ClassLibrary()
        {

        }
    }
    /// <summary>
    /// Holds a point twice: x/y and a second pair xInPB/yInPB. The constructor sets both pairs to
    /// the same values, and since the fields are public each pair can later change on its own.
    /// </summary>
    public class pointValue
    {
        public double x;
        public double y;
        public double xInPB;
        public double yInPB;
        public pointValue(double valueX, double valueY)
        {
            x = valueX;
            y = valueY;
            xInPB = valueX;
            yInPB = valueY;
        }
    }

    public static class Bezier
    {
        /// <summary>
        /// ベジェ曲線上の点列を求める
        /// </summary>
        /// <param name="points">制御点の配列。最初と最後が端点、その間がガイド。</param>
        /// <param name="count">制御点の数</param>
        /// <param name="step">0.1以下</param>
        /// <returns>ベジェ曲線</returns>
        public static PointF[] draw_bezier_curves(PointF[] points, int count, float step)
        {
            List<PointF> list = new List<PointF>();

            // t is advanced after each evaluation and the loop stops once it passes 1, so there
            // are about 1/step + 1 samples. With step 0.25 it evaluates t = 0, 0.25, 0.5, 0.75 and
            // 1, then stops at 1.25. With float accumulation, rounding decides whether the last
            // sample lands exactly on t = 1.
            float t = 0.0f;
            while (true)
            {
                PointF p = bezier_interpolation_func(t, points, count);
                t += step;
                list.Add(p);

                // With count of 1 or less the curve is a single point, so only the t = 0 sample is
                // returned.
                if (t > 1.0f || count <= 1)
                    break;
            }
            return list.ToArray();
        }

        /// <summary>
        /// パラメータから曲線の座標を求める
        /// </summary>
        /// <param name="t">0から1までのパラメータ</param>
        /// <param name="points">座標リスト</param>
        /// <param name="count">座標の数</param>
        /// <returns>座標(x, y)</returns>
        private static PointF bezier_interpolation_func(float t, PointF[] points, int count)
        {
            PointF result = new PointF();
            float x = 0.0f;
            float y = 0.0f;

            for (int i = 0; i < count; i++)
            {
                // Each term is C(n, i)·(1−t)^(n−i)·t^i·P_i with n = count − 1. For three control
                // points at t = 0.5 the weights are 0.25, 0.5 and 0.25. With count 0 the loop is
                // skipped and (0, 0) is returned.
                int nkc = count - 1;                    // n K C Kの計算
                double nct = calc_combination_number(nkc, i);

                // ここでベジェ曲線を求める
                x += (float)(nct * points[i].X * System.Math.Pow(1 - t, nkc - i) * System.Math.Pow(t, i));
                y += (float)(nct * points[i].Y * System.Math.Pow(1 - t, nkc - i) * System.Math.Pow(t, i));
            }

            // ここで答えを受け取る
            result.X = x;
            result.Y = y;

            return result;
        }

        /// <summary>
        /// 組み合わせの数を求める
        /// </summary>
        /// <param name="n">はじめの数</param>
        /// <param name="k">使う数</param>
        /// <returns>nKCのCの値</returns>
        private static double calc_combination_number(int n, int k)
        {
            // Builds row n of Pascal's triangle in place, updating right to left so combi[j - 1]
            // still holds the previous row. For n = 3 the row is 1, 3, 3, 1. k must lie in 0..n.
            // The values are doubles, since from n = 68 on they no longer fit in 64 bits.
            double[] combi = new double[n + 1];
            combi[0] = 1;

            for (int i = 1; i <= n; ++i)
            {
                combi[i] = 1;

                for (int j = i - 1; j >= 1; --j)
                    combi[j] += combi[j - 1];
            }
            return combi[k];
        }
    }
    #region spline

    public static class SplineMath
    {
        /// <param name="points">Array of Spline point class</param>
        /// <param name="xs">X data to interpolate by a spline</param>
        public static double[] SplineInsertPoint(SplinePointClass[] points, double[] xs, int chf)
		{
            // Points and their slopes are indexed together, so hs, deltas, lambdas, mus and ds all
            // have one slot per point. Not every slot is filled by the loops below.
            int num = points.Length;
            double[] hs = new double[num];
            double[] deltas = new double[num];
            double[] lambdas = new double[num];
            double[] mus = new double[num];
            double[] ds = new double[num];
            // hs[i] is the width of interval i and deltas[i] its secant slope. For points (0,0),
            // (1,2), (3,2) this gives hs = 1, 2 and deltas = 2, 0.
            for (int i = 0; i < num - 1; i++) //先要determine すべての hs とdeltas 
            {
                hs[i] = points[i + 1].x - points[i].x;
                deltas[i] = (points[i + 1].y - points[i].y) / hs[i];
            }

            // Each inner row reads lambdas[i]·m[i−1] + 2·m[i] + mus[i]·m[i+1] = ds[i], where m
            // holds the unknown slopes. In the example, row 1 has lambdas = 2/3, mus = 1/3 and ds
            // = 3·(2/3·2 + 1/3·0) = 4.
            for (int i = 1; i < num - 1; i++) //determine lambdas , mus , ds 
            {
                lambdas[i] = hs[i] / (hs[i - 1] + hs[i]);
                mus[i] = hs[i - 1] / (hs[i - 1] + hs[i]);
                ds[i] = 3 * (lambdas[i] * deltas[i - 1] + mus[i] * deltas[i]);
            }

            double[] mu = new double[num];
            double[] lambda = new double[num];
            double[] d = new double[num];
            // In the example m0 = (0−2)/(0−1) = 2 and mn = (2−2)/(3−1) = 0, so ds[1] becomes 4 −
            // 2/3·2 = 8/3.
            double m0 = (points[0].y - points[1].y) / (points[0].x - points[1].x);
            double mn = (points[num - 1].y - points[num - 2].y) / (points[num - 1].x - points[num - 2].x);

            // The end slopes are the end secant slopes m0 and mn. They are known, so their terms
            // move to the right-hand side of the first and last inner rows.
            ds[1] -= lambdas[1] * m0;
            ds[num - 2] -= mus[num - 2] * mn;

            // Forward elimination of the tridiagonal system: mu holds the modified upper
            // coefficients and lambda the modified right-hand sides. With one inner row, lambda[1]
            // = (8/3)/2 = 4/3.
            mu[1] = mus[1] / 2.0;
            for (int i = 2; i < num - 2; i++)
            {
                mu[i] = mus[i] / (2 - mu[i - 1] * lambdas[i]);
            }

            lambda[1] = ds[1] / 2.0;
            for (int i = 2; i < num - 1; i++)
            {
                lambda[i] = (ds[i] - lambdas[i] * lambda[i - 1]) / (2 - lambdas[i] * mu[i - 1]);
            }

            // Back substitution gives the inner slopes; the end slopes are m0 and mn.
            d[num - 2] = lambda[num - 2];
            // In the example d[1] = 4/3, so the slopes become 2, 4/3 and 0.
            for (int i = num - 3; i > 0; i--)
            {
                d[i] = lambda[i] - mu[i] * d[i + 1];
            }
            d[0] = m0;
            d[num - 1] = mn;

            //In this part, we are evaluating y
            int numX = xs.Length;
            double[] ySplined = new double[numX];

            for (int i = 0; i < numX; i++)
            {
                // k ends at the first point whose x exceeds xs[i], and the decrement makes it the
                // left end of the interval. For xs = 2 with x values 0, 1, 3, k stops at 2 and
                // becomes 1, the interval [1, 3]. A value of −1 means xs[i] lies left of every
                // point, and the last index means it lies at or beyond the last point.
                int k = 0;
                for (k = 0; k < num; k++)
                {
                    if (xs[i] < points[k].x)
                    {
                        break;
                    }
                }
                k--;
                if (k == -1 || k == points.Length - 1)
                {
                    if (k == -1)
                    {
                        if (points.Length >= 3)
                        {
                            // Left of the data, the value comes from the Lagrange quadratic
                            // through the first three points.
                            ySplined[i] =
                                points[0].y * (xs[i] - points[1].x) * (xs[i] - points[2].x) / (
                (points[0].x - points[1].x) * (points[0].x - points[2].x)) +
                                points[1].y * (xs[i] - points[0].x) * (xs[i] - points[2].x) / (
                (points[1].x - points[0].x) * (points[1].x - points[2].x)) +
                                points[2].y * (xs[i] - points[0].x) * (xs[i] - points[1].x) / (
                (points[2].x - points[0].x) * (points[2].x - points[1].x));
                        }
                        else
                        {
                            // With only two points, the line through them is used instead.
                            ySplined[i] = (points[0].y) * (xs[i] - points[1].x) / (
                (points[0].x - points[1].x)) +
                           (points[1].y) * (xs[i] - points[0].x) / (
                (points[1].x - points[0].x));
                        }
                    }
                    else
                    {
                        // An x equal to the last point's x returns that point's y exactly. Beyond
                        // it, the value comes from the Lagrange quadratic through the last three
                        // points, or the line through the last two.
                        if (k == points.Length - 1 && xs[i] == points[k].x)
                            ySplined[i] = points[k].y;
                        else
                        {
                            if (points.Length >= 3)
                            {
                                ySplined[i] =
                                    points[points.Length - 1].y * (xs[i] - points[points.Length - 2].x) * (xs[i] - points[points.Length - 3].x) / (
                    (points[points.Length - 1].x - points[points.Length - 2].x) * (points[points.Length - 1].x - points[points.Length - 3].x)) +
                                    points[points.Length - 2].y * (xs[i] - points[points.Length - 1].x) * (xs[i] - points[points.Length - 3].x) / (
                    (points[points.Length - 2].x - points[points.Length - 1].x) * (points[points.Length - 2].x - points[points.Length - 3].x)) +
                                    points[points.Length - 3].y * (xs[i] - points[points.Length - 1].x) * (xs[i] - points[points.Length - 2].x) / (
                    (points[points.Length - 3].x - points[points.Length - 1].x) * (points[points.Length - 3].x - points[points.Length - 2].x));
                            }
                            else
                            {
                                ySplined[i] =
                                 points[points.Length - 1].y * (xs[i] - points[points.Length - 2].x) / (
                 (points[points.Length - 1].x - points[points.Length - 2].x)) +
                                 points[points.Length - 2].y * (xs[i] - points[points.Length - 1].x) / (
                 (points[points.Length - 2].x - points[points.Length - 1].x));
                            }
                        }
                    }
                }
                else
                {
                    // Cubic Hermite form: x1 and x2 are squared distances normalized to the
                    // interval, a1 and a2 weight the end values and a3 and a4 weight the end
                    // slopes. At xs = 2 on [1, 3] with y = 2, 2 and slopes 4/3, 0: x1 = x2 = 0.25,
                    // a1 = a2 = 1, a3 = 1/3 and a4 = 0, giving about 2.333.
                    double x1 = (xs[i] - points[k + 1].x) / (points[k].x - points[k + 1].x);
                    x1 = x1 * x1;
                    double x2 = (xs[i] - points[k].x) / (points[k + 1].x - points[k].x);
                    x2 = x2 * x2;
                    double a1 = x1 * (1 + 2 * (xs[i] - points[k].x) / (points[k + 1].x - points[k].x)) * points[k].y;
                    double a2 = x2 * (1 + 2 * (xs[i] - points[k + 1].x) / (points[k].x - points[k + 1].x)) * points[k + 1].y;
                    double a3 = x1 * (xs[i] - points[k].x) * d[k];
                    double a4 = x2 * (xs[i] - points[k + 1].x) * d[k + 1];
                    ySplined[i] = (a3 + a4) + (a1 + a2);
                }
            } // For the i's loop
              //END OF THIS PART
            return ySplined;


        }


	}

    public class SplinePointClass
    {
        public double x = 0;
        public double y = 0;
        public SplinePointClass()
        {
            x = 0.0;
            y = 0.0;
        }
        /// <summary>
        /// Bubble sort into ascending x. It swaps the x and y values between the objects rather
        /// than the references, so every object stays at its index but may receive another point's
        /// coordinates. Any other reference to these objects sees the change.
        /// </summary>
        public static SplinePointClass[] DeSortX(SplinePointClass[] points)
        {
            int N = points.Length;
            double pty;
            double ptx;
            for (int i = 0; i < N - 1; i++)
            {
                for (int j = 0; j < N - i - 1; j++)
                {
                    if (points[j].x > points[j + 1].x)
                    {
                        ptx = points[j + 1].x;
                        points[j + 1].x = points[j].x;
                        points[j].x = ptx; //exchange points[j,j+1].x
                        pty = points[j + 1].y;
                        points[j + 1].y = points[j].y;
                        points[j].y = pty; //exchange points[j,j+1].y


                    }
                }
            }
            // The same array instance that was passed in is returned.
            return points;
        }

    }


    #endregion

}
