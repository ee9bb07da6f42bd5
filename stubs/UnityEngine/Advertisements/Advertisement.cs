namespace UnityEngine.Advertisements {
	/// <summary>
	/// Stand-in for Unity Ads. No ad network is reached: the next ad is at hand as soon as one is
	/// shown, and showing one is a printed line.
	/// </summary>
	public static class Advertisement {
		public static bool IsReady () {
			return true;
		}

		public static void Show () {
			Engine.Print ("Unity ad shown");
		}
	}
}
