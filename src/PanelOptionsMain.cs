/*
 * Main options page whose Back action simply calls the base Home method.
 */
using UnityEngine;

public class PanelOptionsMain : Panel
{
	//Kliknieto Wstecz
    public override void Back()
    {
        Home();
    }
}
