/*
 * Base for generators that return a string of the requested length, drawing each character at
 * random from the pool a subclass supplies.
 */
using System.Linq;
using System.Text;

namespace QUASAREL.Common.Generators.Abstract
{
    public abstract class Element : Interfaces.IElement
    {
        public abstract Interfaces.Characters.IPool Pool { get; }

        public string New(int length)
        {
            Verify.PositiveNumber(length, "length");
            Verify.Reference(Pool, "Pool");

            StringBuilder value = new StringBuilder();
            // One Pool.Rand() draw per pass.
            while (length > 0)
            {
                value.Append(Pool.Rand());
                length--;
            }

            return value.ToString();
        }
    }
}
