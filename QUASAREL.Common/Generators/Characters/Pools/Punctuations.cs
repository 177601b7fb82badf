/*
 * Fixed pool of ASCII symbols taken from two ranges that skip the digits in between; the string is
 * built once and Count is hard-coded.
 */
using System;
using System.Linq;
using System.Text;

namespace QUASAREL.Common.Generators.Characters.Pools
{
    public class Punctuations : Abstract.Characters.Pool
    {
        private static string all;

        static Punctuations()
        {
            StringBuilder sb = new StringBuilder();
            // The first loop adds 0x21 to 0x2f (15 characters) and the second adds 0x3a to 0x40
            // (7), totalling the 22 that Count returns.
            int i = 0x21;
            for (; i < 0x30; i++)
            {
                sb.Append(Convert.ToChar(i).ToString());
            }
            i = 0x3a;
            for (; i < 0x41; i++)
            {
                sb.Append(Convert.ToChar(i).ToString());
            }
            all = sb.ToString();
        }

        public override string All
        {
            get { return all; }
        }

        public override int Count
        {
            get { return 22; }
        }
    }
}
