/*
 * Composite pool whose characters are the concatenated All strings of the pools added to it; it
 * starts empty, so Count is zero until Add runs.
 */
using System.Linq;
using System.Text;
using QUASAREL.Common.Generators.Abstract.Characters;

namespace QUASAREL.Common.Generators.Characters
{
    public class Pool : Abstract.Characters.Pool
    {
        private string all = "";

        public Pool()
        {

        }

        public void Add(Abstract.Interfaces.Characters.IPool pool)
        {
            Verify.Reference(pool, "pool");
            // Characters shared by several added pools stay duplicated, which makes them likelier
            // picks in Rand.
            StringBuilder sb = new StringBuilder(all);
            sb.Append(pool.All);
            all = sb.ToString();
        }

        public override string All
        {
            get { return all; }
        }

        public override int Count
        {
            get { return all.Length; }
        }
    }
}
