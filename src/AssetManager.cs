/*
 * Keeps one ContentManager and looks up each sound or song by asset name only when it is played.
 * Content exposes that same manager for other loads, such as textures.
 */
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;

/// <summary>
/// Loads the game's assets by name and plays its sounds and music.
/// </summary>
public class AssetManager
{
    protected ContentManager contentManager;

    public AssetManager(ContentManager content)
    {
        contentManager = content;
    }

    public void PlaySound(string assetName)
    {
        contentManager.Load<SoundEffect>(assetName).Play();
    }

    public void PlayMusic(string assetName, bool repeat = true)
    {
        // Repeat is set before Play so the new song starts with the chosen looping.
        MediaPlayer.IsRepeating = repeat;
        MediaPlayer.Play(contentManager.Load<Song>(assetName));
    }

    public void StopMusic()
    {
        MediaPlayer.Stop();
    }

    public ContentManager Content
    {
        get { return contentManager; }
    }
}
