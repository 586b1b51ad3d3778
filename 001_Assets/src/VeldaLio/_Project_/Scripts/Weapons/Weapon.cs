/*
 * Declares Shotgun as a Weapon subclass whose constructor only calls the base constructor.
 */
using UnityEngine;

public class Shotgun : Weapon
{
    public Shotgun():base()
    {
        
    }
}
