/*
 * Builds an identifier by appending generated segments to one StringBuilder, joined by a
 * separator; ToString returns everything appended so far.
 */
using System;
using System.Linq;
using System.Text;
using QUASAREL.Common.Generators.Abstract.Interfaces;

namespace QUASAREL.Common.Generators
{
    public class UId
    {
        private StringBuilder sb = new StringBuilder();
        private char separatorChar = '-';
        private string separatorString = "";

        public UId()
        { }

        public UId(char separator)
        {
            separatorChar = separator;
        }

        public UId(string separator)
        {
            separatorString = separator;
        }

        public string Separator
        {
            // The default is the character '-', but a separator string accepted by Verify.String
            // takes precedence; for example, UId("::") with segments "ab" and "12" gives "ab::12".
            get
            {
                string separator = new string(separatorChar, 1);
                if (Verify.String(separatorString))
                    separator = separatorString;
                return separator;
            }
        }

        public void Append(IElement element, int length)
        {
            // No separator is written before the first segment.
            if (0 < sb.Length)
            {
                sb.Append(Separator);
            }
            sb.Append(element.New(length));
        }

        public override string ToString()
        {
            return sb.ToString();
        }
    }
}
