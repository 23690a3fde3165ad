// Stand-in for the PYun client's RandomUtil: a string of random decimal digits, used to make
// parking serials and order numbers unique.
using System;
using System.Text;

namespace PYun.Utils
{
    public class RandomUtil
    {
        private static readonly Random random = new Random();

        public static string RandomNumeric(int count)
        {
            StringBuilder digits = new StringBuilder(count);
            lock (random)
            {
                for (int i = 0; i < count; i++)
                    digits.Append((char)('0' + random.Next(10)));
            }
            return digits.ToString();
        }
    }
}
