/*
 * Letter generator whose pool gets the lowercase and/or uppercase alphabet, added in that order.
 * The constructor checks that at least one flag is set, because an empty pool would leave Rand
 * indexing an empty string.
 */
using System;

namespace QUASAREL.Common.Generators.Elements
{
    public class String : Abstract.Element
    {
        private Characters.Pool lettersPool = new Characters.Pool();

        public String(bool lowcase, bool upcase)
        {
            Verify.Condition(upcase || lowcase, "upcase || lowcase");
            if (lowcase) lettersPool.Add(new Characters.Pools.Letters.LowCase());
            if (upcase) lettersPool.Add(new Characters.Pools.Letters.UpCase());
        }

        public override Abstract.Interfaces.Characters.IPool Pool
        {
            get
            {
                return lettersPool;
            }
        }
    }
}
