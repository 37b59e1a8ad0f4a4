/*
 * Plays role voice clips in sequence over several frames: PlaySpeek picks a sequence and Update
 * advances a small state machine each frame. A step waits while the previous clip's
 * RoleSoundCtrl.isPlaying is true. Sequence 1 plays the player then the enemy, sequence 2 plays
 * only the enemy, and when needRound was set the finished sequence calls gameRunTimeCtrl.ShowRound
 * once.
 */
using UnityEngine;

public class RoleSoundsManager : MonoBehaviour {

    public NewGameRunTimeCtrl gameRunTimeCtrl;

    public RoleSoundCtrl player;
    public RoleSoundCtrl enemy;
    public RoleSoundCtrl friend;

    enum Parts
    {
        part1,
        part2,
        part3,
    }

    Parts SoundPart;

    /// <summary>
    /// The two sequences share SoundPart and goRound, and AllSpeek is checked first each frame.
    /// </summary>
    bool AllSpeek;
    bool enemySpeek;
    bool goRound;
    
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if(AllSpeek)
        {
            AllSpeekFun();
        }
        else if (enemySpeek)
        {
            EnemySpeekFun();
        }
	}

    /// <summary>
    /// Any state other than 1 or 2 only overwrites goRound without starting a sequence.
    /// </summary>
    public void PlaySpeek(int state, bool needRound)
    {
        goRound = needRound;
        switch (state)
        {
            case 1:
                AllSpeek = true;
                SoundPart = Parts.part1;
                break;
            case 2:
                enemySpeek = true;
                SoundPart = Parts.part1;
                break;
        }
    }



    public void AllSpeekFun()
    {
        if (SoundPart == Parts.part1)
        {
            player.PlaySound(1);
            SoundPart = Parts.part2;
        }
        else if(SoundPart == Parts.part2)
        {
            // Part 2 waits until the player's clip stops before starting the enemy's clip.
            if(!player.isPlaying)
            {
                enemy.PlaySound(1);
                SoundPart = Parts.part3;
            }
        }
        else if(SoundPart == Parts.part3)
        {
            if(!enemy.isPlaying)
            {
                AllSpeek = false;
                SoundPart = Parts.part1;
                if (goRound)
                {
                    // goRound is cleared before ShowRound so the round is shown once per request.
                    goRound = false;
                    gameRunTimeCtrl.ShowRound();
                }
            }
        }
    }

    public void EnemySpeekFun()
    {
        if (SoundPart == Parts.part1)
        {
            enemy.PlaySound(1);
            SoundPart = Parts.part2;
        }
        else if (SoundPart == Parts.part2)
        {
            if (!enemy.isPlaying)
            {
                enemySpeek = false;
                SoundPart = Parts.part1;
                if (goRound)
                {
                    goRound = false;
                    gameRunTimeCtrl.ShowRound();
                }
            }
        }
    }
}
