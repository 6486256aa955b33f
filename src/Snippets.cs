/*
 * Builds a numbered, newline-separated list of the names of loaded Texture, AudioClip or
 * GameObject objects found by Resources.FindObjectsOfTypeAll. Objects with an empty name are
 * skipped.
 */
using UnityEngine;

public class Snippets : MonoBehaviour
{
    void ListLoadedTextures()
    {
        Object[] allObjects = Resources.FindObjectsOfTypeAll( typeof( Texture ) );
        string result = string.Empty;
        // Entries are numbered by array index, so skipped objects leave gaps: if object 1 has no
        // name, the text reads "0. A" then "2. C".
        for( int i = 0; i < allObjects.Length; i ++ )
        {
            if( allObjects[ i ].name == string.Empty )
                continue;
            result += i.ToString() + ". " + allObjects[ i ].name + "\n";
            // At index 500 the accumulated text is cleared, so the string then holds only the
            // entries after index 500.
            if( i == 500 )
                result = string.Empty;
        }
    }

    void ListLoadedAudio()
    {
        Object[] allObjects = Resources.FindObjectsOfTypeAll( typeof( AudioClip ) );
        string result = string.Empty;
        for( int i = 0; i < allObjects.Length; i ++ )
        {
            if( allObjects[ i ].name == string.Empty )
                continue;
            result += i.ToString() + ". " + allObjects[ i ].name + "\n";
        }
    }

    void ListLoadedGameObjects()
    {
        Object[] allObjects = Resources.FindObjectsOfTypeAll( typeof( GameObject ) );
        string result = string.Empty;
        for( int i = 0; i < allObjects.Length; i ++ )
        {
            if( allObjects[ i ].name == string.Empty )
                continue;
            result += i.ToString() + ". " + allObjects[ i ].name + "\n";
        }
    }
}
