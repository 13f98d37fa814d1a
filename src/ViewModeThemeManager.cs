using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Spine.Unity;
using System;
public class ViewModeThemeManager : MonoBehaviour{
    #region Attribute
    /// <summary>
    /// Buttons for switching between the original background and the unlocked theme;
    /// CheckViewModeTheme expects a "Locked" and an "Active" child under the new-theme button and
    /// an "Active" child under the old-theme button.
    /// </summary>
    public UnityEngine.UI.Button changeOldThemeButton, changeNewThemeButton;
    [HideInInspector]
    public SkeletonAnimation[] backgroundAnim;
    DayNightManager dayNightManager;
    ClickerSystemManager clickerSystem;
    #endregion
    #region Default Unity Function
    /// <summary>
    /// Looks up the scene objects by name, then refreshes the buttons and reapplies a saved theme
    /// choice for every theme whose scene text is contained in the active scene's name.
    /// </summary>
    void Start(){
        if(GameObject.Find("ClickerSystem") != null){
            clickerSystem = GameObject.Find("ClickerSystem").GetComponent<ClickerSystemManager>();
        }
        if(GameObject.Find("DayNightManager") != null){
            dayNightManager = GameObject.Find("DayNightManager").GetComponent<DayNightManager>();
        }
        if(GameObject.Find("Background") != null){
            backgroundAnim = new SkeletonAnimation[GameObject.Find("Background").transform.childCount];
            for(int i = 0; i < GameObject.Find("Background").transform.childCount;i++){
                backgroundAnim[i] = GameObject.Find("Background").transform.GetChild(i).GetComponent<SkeletonAnimation>();
            }
        }
        /* Check if the new theme was unlocked or not */
        for (int i = 0; i < clickerSystem.themeSystem.Length; i++){
            if(SceneManager.GetActiveScene().name.Contains(clickerSystem.themeSystem[i].scene)){
                CheckViewModeTheme(i);
            }
        }
        /* Check if need to display the new theme from before or not */
        for (int i = 0; i < clickerSystem.themeSystem.Length; i++){
            // A stored useThemeViewMode of 1 means the player last chose the new theme, so it is
            // shown again on load.
            if(SceneManager.GetActiveScene().name.Contains(clickerSystem.themeSystem[i].scene) && clickerSystem.themeSystem[i].useThemeViewMode == 1){
                DisplayNewTheme(i);
            }
        }
    }
    #endregion
    /// <summary>
    /// An unlockStatus of 0 means locked: the button is greyed, disabled and shows its lock icon;
    /// otherwise the "Active" markers follow useThemeViewMode, where 0 marks the old button and 1
    /// the new one.
    /// </summary>
    void CheckViewModeTheme(int themeID){
        if(clickerSystem.themeSystem[themeID].unlockStatus == 0){
            Debug.Log("test 2");
            changeNewThemeButton.image.color = Color.gray;
            changeNewThemeButton.enabled = false;
            changeNewThemeButton.transform.Find("Locked").GetComponent<Image>().enabled = true;
        }
        else{
            changeNewThemeButton.image.color = Color.white;
            changeNewThemeButton.enabled = true;
            changeNewThemeButton.transform.Find("Locked").GetComponent<Image>().enabled = false;
            if(clickerSystem.themeSystem[themeID].useThemeViewMode == 0){
                changeOldThemeButton.transform.Find("Active").GetComponent<Image>().enabled = true;
                changeNewThemeButton.transform.Find("Active").GetComponent<Image>().enabled = false;
            }
            else{
                changeOldThemeButton.transform.Find("Active").GetComponent<Image>().enabled = false;
                changeNewThemeButton.transform.Find("Active").GetComponent<Image>().enabled = true;
            }
        }
    }
    void DisplayNewTheme(int themeID){
        // The empty-string check keeps a theme from being applied again while one is already
        // showing.
        if(dayNightManager.useThemeViewMode == string.Empty){
            for (int i = 0; i < backgroundAnim.Length;i++){
                    // Children are numbered in reverse, so with three children and a theme named
                    // "Forest", child 0 plays "3 FOREST" and child 2 plays "1 FOREST".
                    backgroundAnim[i].state.SetAnimation(0,(backgroundAnim.Length-i) + " " + clickerSystem.themeSystem[themeID].name.ToUpper(), true);
            }
            // Storing the theme name is what lets DisplayOriginalTheme detect that a theme is
            // active.
            dayNightManager.useThemeViewMode = clickerSystem.themeSystem[themeID].name;
        }
    }
    void DisplayOriginalTheme(){
        // Only restores when a theme name is recorded, so the call does nothing if the original
        // background is already showing.
        if(dayNightManager.useThemeViewMode != string.Empty){
        int hourOfDay = DateTime.Now.Hour;
            // Hours 6 to 17 use the day animations; the other branch covers every remaining hour,
            // so one branch always runs, e.g. at hour 20 with three children, child 0 plays "3 N".
            if (hourOfDay >= 6 && hourOfDay < 18){
                for (int i = 0; i < backgroundAnim.Length;i++){
                    backgroundAnim[i].state.SetAnimation(0, (backgroundAnim.Length-i) + " D", true);

                }
            }
            else if((hourOfDay >= 18 && hourOfDay < 24) || (hourOfDay >= 0 && hourOfDay < 6 )){
                for (int i = 0; i < backgroundAnim.Length;i++){
                        backgroundAnim[i].state.SetAnimation(0, (backgroundAnim.Length-i) + " N", true);
                }
            }
            dayNightManager.useThemeViewMode = string.Empty;
        }
    }
    #region Button
    public void UseNewTheme(){
            for (int i = 0; i < clickerSystem.themeSystem.Length;i++){
                    if(SceneManager.GetActiveScene().name.Contains(clickerSystem.themeSystem[i].scene)){
                        // The flag is set before CheckViewModeTheme so the "Active" markers
                        // reflect the new choice.
                        clickerSystem.themeSystem[i].useThemeViewMode = 1;
                        CheckViewModeTheme(i);
                        DisplayNewTheme(i);
                    }

            }


    }
    public void UseOldTheme(){
        for (int i = 0; i < clickerSystem.themeSystem.Length;i++){
                if(SceneManager.GetActiveScene().name.Contains(clickerSystem.themeSystem[i].scene)){
                    clickerSystem.themeSystem[i].useThemeViewMode = 0;
                    CheckViewModeTheme(i);
                    DisplayOriginalTheme();
                }
        }
    }
    #endregion
}
