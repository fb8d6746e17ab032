/*
 * Shows and hides a UI panel by telling each of its elements to animate in or out, and plays the
 * fly sound on each change.
 */
using UnityEngine;

public class PanelControl : MonoBehaviour 
{
    public AudioClip flySound;
    public UIElementControl[] elements;

    private bool _showed = false;
    public bool Showed
    {
        get 
        {
            // Syncs the flag with the active state again, so a panel deactivated elsewhere reads
            // as hidden and Show will run again.
            _showed = this.gameObject.activeSelf;
            return _showed;
        }
    }
    
    public void Show()
    {
        if (!_showed)
        {
            if (!gameObject.activeSelf)
            {
                gameObject.SetActive(true);
            }
            foreach (UIElementControl e in elements)
            {
                e.Show();
            }

            _showed = true;
            
            PlaySound();
        }
    }
    
    /// <summary>
    /// Hide leaves the object active; only the elements are told to hide.
    /// </summary>
    public void Hide()
    {
        if (_showed)
        {
            foreach (UIElementControl e in elements)
            {
                e.Hide();
            }
            _showed = false;

            PlaySound();
        }
    }

    void PlaySound()
    {
        // An AudioSource is added on first use if the object has none.
        if (!audio)
        {
            gameObject.AddComponent<AudioSource>();
        }
        audio.clip = flySound;

        // A sound that is still playing is restarted rather than layered.
        if (audio.isPlaying)
        {
            audio.Stop();
        }
        audio.Play();
    }
}
