/*
 * Fixed pool of the ten characters '0' to '9', built once by the static constructor and shared by
 * every instance; each instance still gets its own random generator from the base class.
 */
using System;
using System.Linq;
using System.Text;

namespace QUASAREL.Common.Generators.Characters.Pools
{
    public class Digits : Abstract.Characters.Pool
    {
        private static string all;

        static Digits()
        {
            StringBuilder sb = new StringBuilder();
            // The upper bound 0x3a is exclusive, giving ten characters that match Count.
            for (int c = 0x30; c < 0x3a; c++)
            {
                sb.Append(Convert.ToChar(c).ToString());
            }
            all = sb.ToString();
        }

        public override string All
        {
            get { return all; }
        }

        public override int Count
        {
            get { return 10; }
        }
    }
}
