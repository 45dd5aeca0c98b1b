using UnityEngine;

public class Menu : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Clicking this object's collider reloads the main menu scene; OnMouseDown needs a collider to
    /// fire.
    /// </summary>
    void OnMouseDown()
    {
		Application.LoadLevel ("MenuInicial");
    }
}
