using UnityEngine;
using UnityEngine.UI;

public class PriceChange : MonoBehaviour {
	public Text Price;
	// Use this for initialization
	public int[] CharacterPrices;
	public int[] bikePrice;
	public bool bike;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// bikeId 0 leaves the price unchanged. Ids from 1 map to bikePrice from index 0.
		if (StaticVariables.bikeId > 0) {
			StaticVariables.bikeprice = bikePrice [StaticVariables.bikeId - 1];
		}

		Price.text = "PRICE: " + StaticVariables.bikeprice.ToString () + " $";
	}
}
