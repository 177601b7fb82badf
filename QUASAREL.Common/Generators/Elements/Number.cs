/*
 * Generator that draws only from its own Digits pool, so New(6) returns six characters, each a
 * decimal digit.
 */
using QUASAREL.Common.Generators.Abstract.Characters;


namespace QUASAREL.Common.Generators.Elements
{
    public class Number : Abstract.Element
    {
        private Characters.Pools.Digits digitsPool = new Characters.Pools.Digits();

        public Number()
        { }

        public override Abstract.Interfaces.Characters.IPool Pool
        {
            get
            {
                return digitsPool;
            }
        }
    }
}
