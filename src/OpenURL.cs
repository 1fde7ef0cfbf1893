/*
 * Only holds a URL string for the inspector; its lifecycle methods do nothing.
 */
using UnityEngine;
using UnityEngine.Networking;

 
public class OpenURL: MonoBehaviour
{
  public string URL = "http://images.earthcam.com";
  #region script life cycle
  void Start () {
   

  }

  void Update () {

  }
  #endregion

}
