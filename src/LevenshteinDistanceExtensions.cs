/*
 * Computes an edit distance between two strings in one dynamic-programming matrix. Insertions,
 * deletions and substitutions each cost 1, and a swap of two adjacent characters also costs 1.
 * Case is ignored unless caseSensitive is true.
 */
using System;

namespace iDBFShow
{
    public static class LevenshteinDistanceExtensions
    {
        public static bool IsNullOrWhiteSpace(string value)
        {
            if (value == null)
                return true;

            if (value.Trim() == "")
                return true;

            return false;
        }

        public static int LevenshteinDistance(string input, string comparedTo, bool caseSensitive = false)
        {
            // Null, empty or all-whitespace input on either side returns -1, so callers must treat
            // -1 as no result rather than a distance.
            if (IsNullOrWhiteSpace(input) || IsNullOrWhiteSpace(comparedTo))
                return -1;

            if (!caseSensitive)
            {
                input = input.ToLower();
                comparedTo = comparedTo.ToLower();
            }

            int inputLen = input.Length;
            int comparedToLen = comparedTo.Length;

            // Cell [i, j] holds the distance between the first i characters of input and the first
            // j of comparedTo.
            int[,] matrix = new int[inputLen + 1, comparedToLen + 1];

            for (int i = 0; i <= inputLen; i++)
                matrix[i, 0] = i;

            for (int j = 0; j <= comparedToLen; j++)
                matrix[0, j] = j;

            for (int i = 1; i <= inputLen; i++)
            {
                char c1 = input[i - 1];
                for (int j = 1; j <= comparedToLen; j++)
                {
                    char c2 = comparedTo[j - 1];
                    var cost = c1 == c2 ? 0 : 1;

                    var above = matrix[i - 1, j];
                    var left = matrix[i, j - 1];
                    var diag = matrix[i - 1, j - 1];

                    var min = FindMinimum(above + 1, left + 1, diag + cost);

                    // Transposition is the cell two steps back plus 1, plus 1 per crossed
                    // mismatch; for ab against ba both crossed pairs match, giving 1, which beats
                    // the 2 from substitutions.
                    if (i > 1 && j > 1)
                    {
                        var transposition = matrix[i - 2, j - 2] + 1;
                        if (input[i - 2] != comparedTo[j - 1]) transposition++;
                        if (input[i - 1] != comparedTo[j - 2]) transposition++;
                        if (min > transposition) min = transposition;
                    }

                    matrix[i, j] = min;
                }
            }
            return matrix[inputLen, comparedToLen];
        }

        private static int FindMinimum(params int[] p)
        {
            if (p == null)
                return int.MinValue;

            var min = int.MaxValue;
            for (int i = 0; i < p.Length; i++)
            {
                if (min > p[i]) min = p[i];
            }
            return min;
        }
    }
}
