/*
 * Starts the Google Play Games login through PlayService as soon as this object starts.
 */
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Multiplayer;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi.Events;
using GooglePlayGames.BasicApi.SavedGame;

public class LoginStart : MonoBehaviour {

    void Start () {
        PlayService.Login ();
    }	
}
