/*
 * Calls the method named in to, with the string Message, on four set targets in turn.
 */
using UnityEngine;

public class SendMessege : MonoBehaviour
{
    public GameObject Send1, Send2, Send3, Send4;
    public string to;
    public string Message;

    public void send()
    {
        Send1.SendMessage (to, Message);
        Send2.SendMessage (to, Message);
        Send3.SendMessage (to, Message);
        Send4.SendMessage (to, Message);
    }
}
