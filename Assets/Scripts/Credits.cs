using UnityEngine;

public class Credits : MonoBehaviour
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
    /// Clicking opens the credits scene.
    /// </summary>
    void OnMouseDown()
    {
        Application.LoadLevel("Credits");
    }
}
