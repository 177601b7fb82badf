/*
 * Two fixed pools of ASCII letters, LowCase 'a' to 'z' and UpCase 'A' to 'Z'. Each pool is built
 * once in a static constructor and shared across instances, and its hard-coded Count of 26 matches
 * the built string's length.
 */
using System;
using System.Linq;
using System.Text;

namespace QUASAREL.Common.Generators.Characters.Pools.Letters
{
    public class LowCase : Abstract.Characters.Pool
    {
        private static string all;

        static LowCase()
        {
            StringBuilder sb = new StringBuilder();
            // The bound 0x7b is exclusive, so 'z' is the last character added.
            for (int c = 0x61; c < 0x7b; c++)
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
            get { return 26; }
        }
    }

    public class UpCase : Abstract.Characters.Pool
    {
        private static string all;

        static UpCase()
        {
            StringBuilder sb = new StringBuilder();
            // Likewise, 0x5b stops the loop after 'Z'.
            for (int c = 0x41; c < 0x5b; c++)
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
            get { return 26; }
        }
    }
}
