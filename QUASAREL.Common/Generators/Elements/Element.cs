/*
 * Generator over whatever pool the caller supplies; the pool is checked with Verify.Reference
 * before it is stored and returned by Pool.
 */
namespace QUASAREL.Common.Generators.Elements
{
    public class Element : Abstract.Element
    {
        private Abstract.Interfaces.Characters.IPool  pool = null;

        public Element(Abstract.Interfaces.Characters.IPool pool)
        {
            Verify.Reference(pool, "pool");
            this.pool = pool;
        }

        public override Abstract.Interfaces.Characters.IPool  Pool
        {
            get
            {
                return pool;
            }
        }
    }
}
