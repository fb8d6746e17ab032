/*
 * On start, replaces any scheduled notifications with three new reminders, each picked at random
 * from four matching messages.
 */
using UnityEngine;

public class Notification : MonoBehaviour 
{
    private string[] titles = new string[] { "Golf Needs You", "Come On", "Long Time No See", "Practice Makes Perfect" };

    private string[] subTitles = new string[] 
                    { 
                       "Come on, the game will start now!", 
                       "Your opponent will win the game!",
                       "Show us your good skill, leader!",
                       "To be the hard rock player in the World!"
                    };

    private string[] tickers = new string[] 
                    {
                        "Leader, the Golf needs you!", 
                        "Save the team!", 
                        "Long time no see", 
                        "Practice makes perfect"
                    };
    
    void Start()
    {
        int titlesL = titles.Length;

        // One index selects the matching entry from all three arrays, which each hold four items.
        // Random.Range excludes the upper bound, so indices run 0 to 3, and the same message may
        // be picked more than once.
        int n1 = Random.Range(0, titlesL);      
        int n2 = Random.Range(0, titlesL);       
        int n3 = Random.Range(0, titlesL);   

        // Cancelling first keeps repeated launches from piling up reminders.
        EtceteraAndroid.cancelAllNotifications();

        // The three delays are 1, 3 and 7 times 86400.
        EtceteraAndroid.scheduleNotification( 86400, titles[n1], subTitles[n1], tickers[n1], string.Empty);
        EtceteraAndroid.scheduleNotification( 259200, titles[n2], subTitles[n2], tickers[n2], string.Empty);
        EtceteraAndroid.scheduleNotification( 604800, titles[n3], subTitles[n3], tickers[n3], string.Empty );
    }     

}
