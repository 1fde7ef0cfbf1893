using UnityEngine;



/// <summary>
/// Reels and WinCalculator read its sprite and Multiplier.
/// </summary>
public class DSFERWFDSACXZ : MonoBehaviour
{

    public int h;
    public Sprite sprite;
    public int id;
	public string g = string.Empty;
	public int Multiplier;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

}
