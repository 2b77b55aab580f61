// Stands in for the ConsoliAds ad SDK: it shows no ad and writes the placement asked for.
public class ConsoliAds {

	public static ConsoliAds Instance = new ConsoliAds ();

	public void ShowAd (int placement)
	{
		System.Console.WriteLine ("Ad " + placement);
	}
}
