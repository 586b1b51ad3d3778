/*
 * Tracks one character's health, for either the player or an NPC, and drives the HUD, stun,
 * regeneration and death from it. Hit handlers (projectile, melee, splash) record the hit, then
 * call ApplyDamage, which subtracts health, counts stun power, updates the bars and, at zero,
 * latches death and sends "Die". For the player, Update starts a repeating regeneration once
 * enough time has passed since the last damage, and ends a stun once enough input motion has built
 * up. Start must run after Awake so that maxHealth is scaled from the unscaled value Awake saved;
 * ResetHealth repeats that scaling when a character is reused.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// This component controls the health of the characther it is attached to.
/// Whenever it looses health, it will update the progress bar it its own UIProgressbar
/// Only one instance of this component may exist per player, since it makes use of a shared progress bar to display the health
/// in the player's HUD.
/// </summary>
public class Health : MonoBehaviour {


    private UIProgressBar healthProgressBar;
    public float recoverTime = 5.0f;
    /// <summary>
    /// Time of the player's last damage. Update waits recoverTime seconds after it before starting
    /// regeneration.
    /// </summary>
    private float recoverTimeIni;
    /// <summary>
    /// Health added per regeneration tick, set in RefreshHealth as recoverHealth percent of
    /// maxHealth.
    /// </summary>
    private float recoverPrecent;
    /// <summary>
    /// Stays true while the repeating RecoverHealth is scheduled, so Update does not schedule it
    /// again every frame.
    /// </summary>
    private bool recoverIni = false;
    public float recoverHealth = 10f;
    public float recoverSpeed = 1.0f;
    /// <summary>
    /// Regeneration ticks add health only while health is below this value. RefreshHealth sets it
    /// to half of maxHealth.
    /// </summary>
    private float maxRecovery = 50f;
    /// <summary>
    /// Unscaled maxHealth captured in Awake. Difficulty scaling in Start and ResetHealth always
    /// multiplies this, so repeated resets do not compound.
    /// </summary>
    private float startingMaxhealth;
    public bool invincible = false;
    public float health = 100;
    public float maxHealth = 100;
    public bool isNpc = true;
    private bool isDeath = false;
    private bool spawnInvincibility = false;
    public bool showProgressBarBoss = false;
    public int indexHealthBar = 0;
    public float hitFlashTime = 0.5f;
    public Material normalMaterial;
    public Material gotHitMaterial;
    public Renderer characterRenderer;
    public int healthLevel = 0;
    public int maxHealthLevel;
    public bool showLevelInUpgradeSceen = false;
    public HealthUpgradeSettings[] healthUpgradeSettings;
    public bool loadHealthlevel = false;
    private Vector3 lastHitForce;
    private CharacterDeath deathScript;
    public CharacterPointers characterPointers;

    private GameObject sendMessageObjectListener;
    private bool activeBarBoss = false;
    private bool enableHitSound;
    private DamageTextParams textParams;
    private bool doHitAnim = true;
    private float hitAnimResetTime = 1.5f;

    //stun controll stuff
    public bool stunnable = true;
    private bool ableToStun = true;
    private float stunResetTimeout = 10f;
    private bool stunned = false;
    private float noStunBelowHealthPercent = 10f;
    /// <summary>
    /// Absolute health below which hits no longer build toward a stun. It is 10% of maxHealth,
    /// recomputed whenever maxHealth is set from difficulty or upgrades.
    /// </summary>
    private float noStunBelowHealth;
    /// <summary>
    /// Stun power needed to stun. RefreshHealth overwrites it with the upgrade level's
    /// stunResistance.
    /// </summary>
    private int hitsToStun = 5;
    private int hitCounter = 0;
    private float hitCountResetTimeOut = 1f;
    private float maxStunLength = 4f;
    private float accelMagnitudeToRecover = 5f;
    /// <summary>
    /// Sum of per-frame input changes while stunned. Reaching accelMagnitudeToRecover ends the stun
    /// early.
    /// </summary>
    private float accelAcumulator = 0f;
    private float prevAcceleration = 0f;
    private Shake cameraStunAnim;
    private int lastHitStunPower = 0;

    public void SetCharacterPointers(CharacterPointers charPointers) {
        this.characterPointers = charPointers;
    }

    [ContextMenu("SetCharacterPointers")]
    void GetCharacterPointers() {
        characterPointers = (CharacterPointers)GetComponent(typeof(CharacterPointers));
    }

    // Use this for initialization
    public void Awake() {
        startingMaxhealth = maxHealth;
        // The fallback lookup runs only when no pointers were assigned, so ones set through
        // SetCharacterPointers before Awake are kept.
        if (!characterPointers)
            GetCharacterPointers();

        if (characterPointers) {
            deathScript = characterPointers.charDeathScript;
        } else {
            deathScript = (CharacterDeath)GetComponent(typeof(CharacterDeath));
        }

        textParams = new DamageTextParams();
    }


    void Start() {
        if (!isNpc) {
            // The player always writes to the shared HUD bar. NPCs bind an extra bar later in
            // Update, and only if showProgressBarBoss is set.
            healthProgressBar = GlobalPointers.Instance.playerHUD.healthProgressBar;
            if (Application.isEditor) {
                // In the editor, the saved health level is used only when loadHealthlevel is set,
                // so a level set in the Inspector can be tested. Builds always load it.
                if (loadHealthlevel) {
                    healthLevel = LoadSaveController.Instance.gameData.healthlevel;
                }
            } else {
                healthLevel = LoadSaveController.Instance.gameData.healthlevel;
            }
            LoadSaveController.Instance.LoadHealthPack();
            GlobalPointers.Instance.playerHUD.InitHealthPack(LoadSaveController.Instance.gameData.storedHealth);
            // Sets maxHealth and health from the upgrade table for healthLevel, which is why the
            // saved level must be read first.
            UpgradeHealth();

            if (healthProgressBar) {
                healthProgressBar.Value = health / maxHealth;
            }
            characterRenderer.material = normalMaterial;
        } else {
            if (GlobalPointers.Instance.levelStateController) {
                // EASY in a non-quickplay mode matches neither branch, so maxHealth keeps its
                // Inspector value before GetHealth scales it further. Example: start 100,
                // levelDifficultyHard 1.2 on HARD gives 120, and GetHealth in game mode 0 gives
                // 180.
                if (GameState.Instance.difficulty == GameState.DIFFICULY.NORMAL || GameState.Instance.gameMode == GameState.GAME_MODE.SURVIVAL_QUICKPLAY) {
                    maxHealth = startingMaxhealth * GlobalPointers.Instance.levelStateController.levelDifficuly;
                } else if (GameState.Instance.difficulty == GameState.DIFFICULY.HARD) {
                    maxHealth = startingMaxhealth * GlobalPointers.Instance.levelStateController.levelDifficultyHard;
                }
                health = maxHealth;
                maxHealth = GetHealth();
                health = maxHealth;

                noStunBelowHealth = maxHealth * (noStunBelowHealthPercent / 100f);
            }
        }
    }

    private void InitObjectState() {
    }

    void Update() {
        if (!isNpc) {
            // Stops regeneration once health is exactly full. Regeneration clamps to maxHealth, so
            // the equality can hold.
            if (health == maxHealth)
                this.CancelInvoke("RecoverHealth");

            // Regeneration starts only for a living, injured player, recoverTime seconds after the
            // last hit. ApplyDamage clears recoverIni and cancels the invoke, which restarts this
            // wait.
            if ((Time.time - recoverTimeIni > recoverTime) && health < maxHealth && health > 0 && !recoverIni) {
                recoverIni = true;
                InvokeRepeating("RecoverHealth", 0.01f, recoverSpeed);
            }

            if (stunned) {
                //check stun release
                float accelMag = Mathf.Abs(Input.GetAxis("Horizontal")) + Mathf.Abs(Input.GetAxis("Vertical")) * 5 + Input.acceleration.magnitude;

                accelAcumulator = accelAcumulator + (Mathf.Abs(accelMag - prevAcceleration));

                prevAcceleration = accelMag;

                // Example: a vertical stick swing from 0 to 1 changes accelMag by 5 in one frame,
                // which reaches the threshold and ends the stun at once.
                if (accelAcumulator >= accelMagnitudeToRecover) {
                    accelAcumulator = 0;
                    StopStun();
                }
            }
        } else if (!characterPointers.actor.cinemaMode) {
            // activeBarBoss makes the extra life bar bind and show only once, and only outside
            // cinema mode.
            if (showProgressBarBoss && !activeBarBoss) {
                healthProgressBar = GlobalPointers.Instance.playerHUD.extraLifeBars[indexHealthBar];
                if (healthProgressBar) {
                    healthProgressBar.Value = health / maxHealth;
                    GlobalPointers.Instance.playerHUD.ShowLifebar(indexHealthBar);
                }
                activeBarBoss = true;
            }
        }
    }

    private void HitWithProjectile(ProjectileHitInfo projectileInfo) {
        if (enabled) { 
            // Force and stun power are stored before ApplyDamage because ApplyDamage reads
            // lastHitStunPower for the stun counter, and reads lastHitForce for the death launch.
            lastHitForce = projectileInfo.force;

            lastHitStunPower = projectileInfo.stunPower;

            int damage = 0;
            if (!invincible && !spawnInvincibility) {
                ApplyDamage(projectileInfo.power);
                damage = (int)projectileInfo.power;
            } else {
                // Invincible hits still go through ApplyDamage with 0, so the hit animation, bar
                // shake and flash still play, and the damage text shows "0".
                ApplyDamage(0);
            }

            if (isNpc || (!isNpc && LoadSaveController.Instance.gameData.damageTextOnPlayer)) {
                GlobalPointers.Instance.playerHUD.damageText.ShowTextInfo(damage.ToString(),
                        projectileInfo.hitPosition,
                        Color.red,
                        projectileInfo.crit,
                    1.5f);
            }
      
            PlayHitSound();

            EnterHitState();
        }
    }

    private IEnumerator HitWithMelee(ProjectileHitInfo projectileInfo) {
        if (enabled) {
            // The 0.35 second delay precedes every effect, so damage, text and flash all land
            // after it.
            yield return new WaitForSeconds(0.35f);
            Shake.Do(GlobalPointers.Instance.mainCamera, Vector3.up, 3f, 0.2f);
            characterPointers.enemyController.HitWithMeleeMove(projectileInfo.force);
            characterPointers.weaponManager.StopAllCoroutines();
            // The weapon manager is halted, including its pending invokes and coroutines, and
            // re-enabled one second later by WeaponManagerEnabled.
            characterPointers.weaponManager.CancelInvoke();
            characterPointers.weaponManager.enabled = false;
            Invoke("WeaponManagerEnabled", 1.0f);
            lastHitForce = projectileInfo.force;

            int power = 0;
            if (!invincible && !spawnInvincibility) {
                ApplyDamage(projectileInfo.power);
                power = (int)projectileInfo.power;
            } else {
                ApplyDamage(0);
            }

            if (isNpc || (!isNpc && LoadSaveController.Instance.gameData.damageTextOnPlayer)) {
                GlobalPointers.Instance.playerHUD.damageText.ShowTextInfo(power.ToString(),
                        projectileInfo.hitPosition,
                        Color.red,
                        projectileInfo.crit,
                        1.5f);
            }

            SendMessage("PlayRandomSound", SendMessageOptions.DontRequireReceiver);

            EnterHitState();
        }
    }

    private void WeaponManagerEnabled() {
        characterPointers.weaponManager.enabled = true;
    }

    private void EmitEffect(Vector3 pos) {
    }

    public void ApplyDamage(float damage) {
        if (enabled) {
            if (!isNpc) {
                // Any damage call for the player, even 0 or while invincible, restarts the
                // regeneration wait and cancels regeneration in progress.
                recoverTimeIni = Time.time;
                recoverIni = false;
                this.CancelInvoke("RecoverHealth");
            }


            // Once isDeath is set, all damage is ignored until ResetHealth clears it, so the death
            // sequence runs once.
            if (!isDeath) {
                if (!invincible && !spawnInvincibility) {
                    health -= damage;

                    // Stun builds only above the low-health threshold. Each hit restarts the
                    // one-second ResetHitCounter timer, so stun power must keep arriving within a
                    // second to add up. Example: hitsToStun 5 with power 2 per hit stuns on the
                    // third hit.
                    if (stunnable && ableToStun && !stunned && health > noStunBelowHealth) {
                        CancelInvoke("ResetHitCounter");
                        Invoke("ResetHitCounter", hitCountResetTimeOut);
                        hitCounter += lastHitStunPower;

                        if (hitCounter >= hitsToStun) {
                            // ableToStun blocks another stun until ResetStunTimeOut runs. StopStun
                            // ends the stun after maxStunLength, or earlier if the player shakes
                            // free.
                            ableToStun = false;
                            ResetHitCounter();
                            StartStun();
                            Invoke("StopStun", maxStunLength);
                        }
                    }
                }

                // Sends the "Damage" message at most once per hitAnimResetTime (1.5 s), however
                // many hits land.
                if (doHitAnim) {
                    doHitAnim = false;
                    SendMessage("Damage", SendMessageOptions.DontRequireReceiver);
                    Invoke("ResetHitAnim", hitAnimResetTime);
                }
                UpdateProgressBar();
                if (!isNpc) {
                    if (LoadSaveController.Instance.gameData.shakePlayerLifebar) {
                        GlobalPointers.Instance.playerHUD.ShakePlayerLifebar();
                    }
                } else {
                    if (healthProgressBar) {
                        GlobalPointers.Instance.playerHUD.ShowLifebar(indexHealthBar);
                        GlobalPointers.Instance.playerHUD.ShakeLifebar(indexHealthBar);
                    }
                }


                if (health <= 0) {
                    isDeath = true;
                    if (deathScript) {
                        deathScript.SetLaunchForce(lastHitForce);
                    }
                    if (isNpc) {
                        // An NPC death passes the player's maxHealth / 100 to the health pack. For
                        // example, a player with maxHealth 150 adds 1.5.
                        float percentTransfer = (float)PlayerPointers.Instance.characterPointers.healthScript.maxHealth / 100f;
                        GlobalPointers.Instance.gameUI.playerHUD.UpdateHealthPack(percentTransfer);
                    } else {
                        GlobalPointers.Instance.playerHUD.HideHUD();
                    }
                    // "Die" goes to this object and to any listener registered through
                    // RegisterObjectListener.
                    SendMessage("Die", SendMessageOptions.DontRequireReceiver);
                    if (sendMessageObjectListener) {
                        sendMessageObjectListener.SendMessage("Die", SendMessageOptions.DontRequireReceiver);
                    }

                    if (showProgressBarBoss) {
                        GlobalPointers.Instance.playerHUD.HideLifebar(indexHealthBar);
                    }
                }
           }
        }
	}

    public void ApplySplashDamage(SplashDamageInfo damageInfo) {
        int damage = 0;
        if (!invincible && !spawnInvincibility) {
            ApplyDamage(damageInfo.damage);
            if (isNpc) {
                // The ragdoll explosion force is set only for NPCs and only for damaging hits, so
                // deathScript must exist on NPCs that take splash damage.
                deathScript.SetRagdollExplosionForce(damageInfo);
            }
            damage = (int)damageInfo.damage;
        } else {
            ApplyDamage(0);
        }

        if (isNpc || (!isNpc && LoadSaveController.Instance.gameData.damageTextOnPlayer)) {
            GlobalPointers.Instance.playerHUD.damageText.ShowTextInfo(damage.ToString(),
                    characterPointers.characterTransform.position,
                    Color.red,
                    false,
                1.5f);
        }

        //check if it was molotov kill --> achievement check
        if (isNpc && health <= 0 && damageInfo.layerSource == "Player") {
            LoadSaveController.Instance.gameData.enemiesKilledByMolotov++;
            if (LoadSaveController.Instance.gameData.enemiesKilledByMolotov >= 25 && LoadSaveController.Instance.gameData.molotovKills25Completed == 0) {
                LoadSaveController.Instance.gameData.molotovKills25Completed = 1;
            }

            GameState.Instance.molotovConsecutiveKills++;
            if (GameState.Instance.molotovConsecutiveKills >= 3 && LoadSaveController.Instance.gameData.molotovConsecutiveKills3Completed == 0) {
                LoadSaveController.Instance.gameData.molotovConsecutiveKills3Completed = 1;
            }
        }
    }

    private void ResetHitAnim() {
        doHitAnim = true;
    }

    public void UpdateProgressBar() {
        if (healthProgressBar) {
            healthProgressBar.Value = health / maxHealth;
        }
	}

    private void AddHealth(int powerUp) {
        health += powerUp;
        if (health > maxHealth) {
            health = maxHealth;
        }
        if (healthProgressBar) {
            healthProgressBar.Value = health / maxHealth;
        }
    }

    private void RecoverHealth() {
        // Regeneration stops adding once health reaches maxRecovery, but one tick can pass it.
        // Example: maxHealth 200, recoverHealth 10 gives 20 per tick and a cap of 100, so 90 rises
        // to 110 and stops.
        if (health < maxRecovery) {
            health += recoverPrecent;
        }
        if (health > maxHealth) {
            health = maxHealth;
        }
        if (healthProgressBar) {
            healthProgressBar.Value = health / maxHealth;
        }
    }

    /// <summary>
    /// Public heal with no maxRecovery limit. It only clamps at maxHealth.
    /// </summary>
    public void RecoverHealth(float amount) {
        health += amount;
        if (health > maxHealth) {
            health = maxHealth;
        }
        if (healthProgressBar) {
            healthProgressBar.Value = health / maxHealth;
        }
    }

    private void PickupHealth(int id) {
        // The first pickup ever shows tutorial 13 and records the pickup in both the save data and
        // PlayerPrefs.
        if (LoadSaveController.Instance.gameData.firstHealthPackCollected == 0) {
            LoadSaveController.Instance.gameData.firstHealthPackCollected = 1;
            GlobalPointers.Instance.gameUI.tutorialController.ShowTutorial(13);
			PlayerPrefs.SetInt("HealthPackCollected", 1);
        }
        float healAmount = 0;
        bool crit = false;
        // Ids 0, 1 and 2 heal a quarter, half or all of maxHealth. A full heal is shown as a crit.
        // Any other id heals 0.
        switch (id) {
        case 0:
            healAmount = maxHealth / 4;
            break;
        case 1:
            healAmount = maxHealth / 2;
            break;
        case 2:
            healAmount = maxHealth;
            crit = true;
            break;
        }
        // The text is shown before the Survival halving below, so it displays the unhalved amount.
        GlobalPointers.Instance.playerHUD.damageText.ShowTextInfo(((int)(healAmount)).ToString(),
                characterPointers.characterTransform.position,
                Color.green,
                crit,
                1.5f);

        if (GlobalPointers.Instance.levelStateController.currentState == Mission.MISION_TYPE.Survival) {
            healAmount /= 2;
        }

        if (GlobalPointers.Instance.gameUI.playerHUD.healthPackUnlocked) {
            float value = health + healAmount;
            float percentTransfer = 0;
            // The pack receives the overflow beyond maxHealth if that exceeds healAmount / 3.5,
            // otherwise healAmount / 3.5. Example: max 100, health 90, half pack 50: overflow 40
            // beats 14.3, so 40 is passed. At health 20 there is no overflow, so 14.3 is passed.
            float percentCanBeAdded = healAmount / 3.5f;
            float valueMinusMaxHealth = value - maxHealth;
            if (value > maxHealth && valueMinusMaxHealth > percentCanBeAdded) {
                percentTransfer = valueMinusMaxHealth;
            } else {
                percentTransfer = percentCanBeAdded;
            }

            GlobalPointers.Instance.gameUI.playerHUD.UpdateHealthPack(percentTransfer);
        }
        RecoverHealth(healAmount);
    }


    public bool IsDeath {
        get {
            return isDeath;
        }
    }

    public void ResetHealth() {
        // Repeats Start's NPC difficulty scaling from startingMaxhealth. Every character is then
        // restored to full health and brought back to life.
        if (isNpc && GlobalPointers.Instance.levelStateController) {
            if (GameState.Instance.difficulty == GameState.DIFFICULY.NORMAL || GameState.Instance.gameMode == GameState.GAME_MODE.SURVIVAL_QUICKPLAY) {
                maxHealth = startingMaxhealth * GlobalPointers.Instance.levelStateController.levelDifficuly;
            } else if (GameState.Instance.difficulty == GameState.DIFFICULY.HARD) {
                maxHealth = startingMaxhealth * GlobalPointers.Instance.levelStateController.levelDifficultyHard;
            }
            health = maxHealth;
            maxHealth = GetHealth();
            health = maxHealth;
        }
        health = maxHealth;
        isDeath = false;
    }

    public bool CharacterIsDead() {
        return isDeath;
    }

    public bool IsFullHealth() {
        // Exact float comparison, which works because every heal clamps health to maxHealth.
        return health == maxHealth ? true : false;
    }

    public void EnterHitState() {
        // With no hit material assigned, no flash happens. Cancelling first means each new hit
        // restarts the full hitFlashTime.
        if (gotHitMaterial) {
               characterRenderer.material = gotHitMaterial;
               CancelInvoke("ExitHitState");
               Invoke("ExitHitState", hitFlashTime);
        }
	}

	public void ExitHitState() {
        characterRenderer.material = normalMaterial;
	}

	public Vector3 GetLastHitForce()
	{
		return lastHitForce;
	}

	public void RegisterObjectListener(GameObject listener) {
		sendMessageObjectListener = listener;
	}

	public void UpgradeHealth() {
        // healthLevel must index into the table, because RefreshHealth reads it without checking.
        if (healthUpgradeSettings != null && healthUpgradeSettings.Length > 0 && healthUpgradeSettings.Length > healthLevel) {
            RefreshHealth();
        }
	}

    public void RefreshHealth() {
        // Setting a level restores full health and recomputes the stun threshold, regeneration
        // cap, per-tick regeneration and stun resistance from the new maxHealth.
        maxHealth = healthUpgradeSettings[healthLevel].maxHealth;
        health = maxHealth;

        noStunBelowHealth = maxHealth * (noStunBelowHealthPercent / 100f);

        maxRecovery = maxHealth / 2.0f;

        recoverPrecent = (recoverHealth * maxHealth) / 100.0f;

        // Survival halves the per-tick regeneration. This needs levelStateController to be
        // present.
        if (GlobalPointers.Instance.levelStateController.currentState == Mission.MISION_TYPE.Survival) {
            recoverPrecent = recoverPrecent / 2;
        }
        hitsToStun = healthUpgradeSettings[healthLevel].stunResistance;

        if (healthProgressBar) {
            healthProgressBar.Value = health / maxHealth;
        }
    }

	/// <summary>
	/// These getters index by healthLevel without a bounds check, so it must be within
	/// healthUpgradeSettings.
	/// </summary>
	public int GetHealthUpgradeCost()
	{
		return healthUpgradeSettings[healthLevel].upgradeCost;	
	}

    public int GetHealthUpgradeStarCost() {
        return healthUpgradeSettings[healthLevel].upgradeCostStars;
    }

	public string GetUpgradeDescription()
	{
		if(healthUpgradeSettings[healthLevel].upgradeDesc != null)
		{
			return healthUpgradeSettings[healthLevel].upgradeDesc.text;
		}
		return string.Empty;
	}

	public bool HasMoreUpgrades()
	{
		// Returns true while healthLevel is below the last index. Example: with four entries,
		// levels 0 to 2 return true and level 3 returns false.
		if(healthUpgradeSettings.Length-1 <= healthLevel)
		{
			return false;
		}
		return true;
	}

    /// <summary>
    /// Used by the boss bot
    /// </summary>
    public void Kill() {
        // Deactivates the character and marks it dead without sending "Die" or using the death
        // script.
        characterPointers.characterGameObject.SetActive(false);
        health = 0;
        isDeath = true;
        CancelInvoke("EnableHitSound");
        SendMessage("PlayRandomSound", SendMessageOptions.DontRequireReceiver);

    }

    /// <summary>
    /// Plays at most one hit sound per 5 seconds. enableHitSound is re-armed by the delayed
    /// EnableHitSound.
    /// </summary>
    private void PlayHitSound() {
        if (enableHitSound) {
            SendMessage("PlayRandomSound", SendMessageOptions.DontRequireReceiver);
            enableHitSound = false;
            Invoke("EnableHitSound", 5f);
        }
    }

    void EnableHitSound() {
        enableHitSound = true;
    }

    void OnDestroy() {
        healthProgressBar = null;
        sendMessageObjectListener = null;
        deathScript = null;
        characterPointers = null;
        // Drops pending invokes and coroutines such as stun, regeneration and flash timers, so
        // none run against the destroyed object.
        CancelInvoke();
        StopAllCoroutines();
    }

    void OnDisable() {
        GlobalPointers.Instance.playerHUD.HideLifebar(indexHealthBar);
    }

    float GetHealth() {
        float charHealth = maxHealth;
        // Applies only to NPCs in game mode 0: EASY halves health, HARD multiplies it by 1.5, and
        // NORMAL leaves it unchanged.
        if (isNpc && (int)GameState.Instance.gameMode == 0) {
            switch (GameState.Instance.difficulty) {
            case GameState.DIFFICULY.EASY:
                    charHealth = maxHealth / 2;
                break;
            case GameState.DIFFICULY.NORMAL:
                    charHealth = maxHealth;
                break;
            case GameState.DIFFICULY.HARD:
                    charHealth = maxHealth * 1.5f;
                break;
            }
        }
        return charHealth;
    }

    private void StartStun() {
        stunned = true;
        // For the player, a stun hides the weapon and explosive buttons, disables movement and
        // weapons, and shows the shake prompt. For an NPC, only the flag changes.
        if (!isNpc) {
            GlobalPointers.Instance.playerHUD.weaponButon1.Hide(true);
            GlobalPointers.Instance.playerHUD.weaponButon2.Hide(true);
            GlobalPointers.Instance.playerHUD.weaponButon3.Hide(true);
            GlobalPointers.Instance.playerHUD.CurrentExplosiveButton.Hide(true);
            PlayerPointers.Instance.playerController.enabled = false;
            PlayerPointers.Instance.weaponManager.enabled = false;

            GlobalPointers.Instance.gameUI.hudMessage.SetHUDMessage("[#FF0000FF]STUNNED!\n[#FFFFFFFF] Shake your device to recover!");
            GlobalPointers.Instance.gameUI.hudMessage.ShowHUDMessage();
            GlobalPointers.Instance.playerHUD.shakeDevicePanel.ShowShakeDevice();
            GlobalPointers.Instance.playerHUD.ExitDragMolotovState();
        }
    }

    private void StopStun() {
        stunned = false;
        if (!isNpc) {
            GlobalPointers.Instance.playerHUD.weaponButon1.Hide(false);
            GlobalPointers.Instance.playerHUD.weaponButon2.Hide(false);
            GlobalPointers.Instance.playerHUD.weaponButon3.Hide(false);
            GlobalPointers.Instance.playerHUD.CurrentExplosiveButton.Hide(false);
            PlayerPointers.Instance.playerController.enabled = true;
            PlayerPointers.Instance.weaponManager.enabled = true;

            GlobalPointers.Instance.gameUI.hudMessage.HideHUDMessage();
            GlobalPointers.Instance.playerHUD.shakeDevicePanel.HideShakeDevice();

            // The player can be stunned again only after stunResetTimeout (10 s) from the stun's
            // end.
            Invoke("ResetStunTimeOut", stunResetTimeout);
        }
    }

    public bool IsStunned() {
        return stunned;
    }

    private void ResetHitCounter() {
        hitCounter = 0;
    }

    private void ResetStunTimeOut() {
        ableToStun = true;
    }

    /// <summary>
    /// While set, this blocks damage the same way invincible does.
    /// </summary>
    public void ToggleSpawnInvincibility(bool state) {
        spawnInvincibility = state;
    }
}

/// <summary>
/// Serializable data for one player speed upgrade level: its speed, its costs in currency and
/// stars, and a text asset describing it.
/// </summary>
[System.Serializable]
public class PlayerSpeedUpgradeSettings {
    public int level;
    public float speed;
    public int upgradeCost;
    public int upgradeCostStars;
    public TextAsset upgradeDesc;


}
