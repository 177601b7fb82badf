using System;

namespace QUASAREL.Common.Generators.Abstract.Characters
{
    /// <summary>
    /// Subclasses must keep Count equal to All.Length, since Rand indexes All using Count.
    /// </summary>
    public abstract class Pool : Interfaces.Characters.IPool
    {
        public abstract int Count { get; }
        public abstract string All { get; }

        private Random rand = null;

        public Pool()
        {
            // Each instance gets its own generator with its own random seed, so pools made within
            // the same clock tick still differ.
            rand = new Random();
        }

        public Char At(int index)
        {
            Verify.AbsoluteRange(index, -1, Count, "index");
            Verify.Reference(All, "All");
            return All[index];
        }

        public Char Rand()
        {
            Verify.Reference(All, "All");
            // Next(Count) returns 0 to Count-1.
            return All[rand.Next(Count)];	// Random < Max
        }
    }
}
