/*
 * Holds the single SmartFox client that the other scripts share. getSmartFoxConnection creates it
 * on first use and returns that same instance afterwards, until refreshSFS replaces it with a new
 * one.
 */
using UnityEngine;
using Sfs2X;

public class ConnectionManagerUtility : MonoBehaviour
{
    
    private static string defaultHost = "localhost";
    private static int defaultTcpPort = 9933;
    private static SmartFox smartFox;

    public static SmartFox getSmartFoxConnection(){
        if(smartFox == null) {
            smartFox = new SmartFox();
        }
        return smartFox;
    }
    
    public static void refreshSFS(){
        smartFox = new SmartFox();
    }
}
