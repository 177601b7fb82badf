using System.Collections.Generic;
using System.IO;

namespace QUASAREL.RC.CommunicatorContext.Resources
{
	/// <summary>
	/// Keeps the bytes of the Common resources in memory; MakeCache reads them once at startup.
	/// </summary>
	public static class Caching
	{
		private static Dictionary<string, byte[]> cache = new Dictionary<string, byte[]>();

		public static void MakeCache()
		{
			cache["sound_beep_24_mp3"] = Common.sound_beep_24_mp3;
			using (Stream wav = Common.sound_beep_24_wav)
			{
				MemoryStream data = new MemoryStream();
				wav.CopyTo(data);
				cache["sound_beep_24_wav"] = data.ToArray();
			}
		}

		public static byte[] GetByteData(string name)
		{
			return cache[name];
		}
	}
}
