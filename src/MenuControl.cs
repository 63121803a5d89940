/*
 * Mouse-driven menu item that tints its material red while hovered and white on exit. A click
 * quits the app or loads scene index 1, depending on isQuit.
 */
using System;
using UnityEngine;

[Serializable]
public class MenuControl : MonoBehaviour
{
    public bool isQuit;

    public virtual void OnMouseEnter()
    {
        GetComponent<Renderer>().material.color = Color.red;
    }

    public virtual void OnMouseExit()
    {
        GetComponent<Renderer>().material.color = Color.white;
    }

    public virtual void OnMouseDown()
    {
        if (isQuit)
        {
            Application.Quit();
        }
        else
        {
            Application.LoadLevel(1);
        }
    }
}
