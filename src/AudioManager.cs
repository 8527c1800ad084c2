/*
 * Plays sound clips through a small array of AudioSource channels indexed by the Chanel enum, and
 * looks up clip sets for heads and blocks in inspector-serialized structs. Play writes pitch and
 * clip to the requested channel when it is idle, or takes over channel 0 when it is busy. A
 * Dig-channel play also resets GameManager's DelayBetweenMines. The getters map each enum value to
 * the struct field of the same name: `nothing` mostly yields an empty array, and undeclared values
 * log an error and return null, except in GetPlaceSound, which throws. All callers share state
 * through the singleton instance and its channel array.
 */
using UnityEngine;
using Object = UnityEngine.Object;

public class AudioManager : Singleton<AudioManager>
{
    /// <summary>
    /// Dig and pop clip arrays for each block kind, set in the inspector and read by GetDigSounds
    /// and GetPopSounds.
    /// </summary>
    public BlockAudios ___BlockAudio__;
    /// <summary>
    /// Ambient, hit and death clip arrays for each head kind, read by the three head getters.
    /// </summary>
    public HeadAudios ___HeadAudio__;
    /// <summary>
    /// Place clips read only by GetPlaceSound, which returns Dirt and Gravel directly and picks at
    /// random from the other arrays.
    /// </summary>
    public PlaceAudios ___PlaceAudio__;

    /// <summary>
    /// Indexed by casting a Chanel to int, so every Chanel value must map to an existing slot. The
    /// inspector size replaces the initial 4 once the object is serialized. Each slot must hold a
    /// source before its channel is used.
    /// </summary>
    public AudioSource[] _____AudioChanels_____ = new AudioSource[4];


    /// <summary>
    /// Delay is in seconds. Play changes only the one source it chooses and leaves the others as
    /// they are.
    /// </summary>
    public void Play(AudioClip clip, Chanel chanel, bool randomPitch = false, float Delay = 0)
    {
        // A clip on the Dig channel, the sound of a mine, resets the mining interval to the clip
        // length divided by the modifier divider. For example, a 0.5 s clip with a divider of 2
        // gives 0.25. A divider of 0 gives an infinite or NaN float, not an exception.
        if (chanel == Chanel.Dig)
            Singleton<GameManager>.I.DelayBetweenMines = (clip.length / Singleton<ModifierManager>.I.ModifierDivider);

        // Unity's float Random.Range includes both ends, so the pitch varies by up to ten percent
        // either way. Without randomPitch it stays at exactly 1.
        float Pitch = ((randomPitch) ? Random.Range(0.9f, 1.1f) : 1);

        // The pitch goes to the channel that takes the clip: the requested one, or channel 0 when
        // that one is busy.
        var source = _____AudioChanels_____[(int) chanel];
        // A busy channel keeps its clip. The new sound goes to channel 0 instead, cutting off
        // whatever channel 0 was playing. If the requested channel is 0 itself and busy, it simply
        // restarts with the new clip.
        if (!source.isPlaying)
        {
            source.pitch = Pitch;
            source.clip = clip;
            // Only an exact 0 plays at once; any other value goes to PlayDelayed.
            if (Delay != 0)
            {
                source.PlayDelayed(Delay);
            }
            else
                source.Play();
        }
        else
        {
            // Fallback path: channel 0 always gets the pitch and clip here, whether or not it was
            // idle.
            _____AudioChanels_____[0].pitch = Pitch;
            _____AudioChanels_____[0].clip = clip;
            if (Delay != 0)
            {
                _____AudioChanels_____[0].PlayDelayed(Delay);
            }
            else
                _____AudioChanels_____[0].Play();
        }
    }

    /// <summary>
    /// Stops only the source; its clip and pitch stay set for a later RewindChanel or Play.
    /// </summary>
    public void Stop(Chanel chanel)
    {
        _____AudioChanels_____[(int) chanel].Stop();
    }

    /// <summary>
    /// Restarts the current clip from its beginning, keeping clip and pitch. A channel that is not
    /// playing is left alone, so this never starts a stopped sound.
    /// </summary>
    public void RewindChanel(Chanel chanel)
    {
        if (_____AudioChanels_____[(int) chanel].isPlaying)
        {
            _____AudioChanels_____[(int) chanel].Stop();
            _____AudioChanels_____[(int) chanel].Play();
        }
    }

    /// <summary>
    /// Returns the shared source itself, so settings a caller changes stay on it until Play next
    /// overwrites pitch and clip.
    /// </summary>
    public AudioSource GetChannel(Chanel chanel)
    {
        return _____AudioChanels_____[(int) chanel];
    }

    public void StopAllChanels()
    {
        // GetValues lists every declared Chanel value, so adding a value without an array slot for
        // it makes this loop throw.
        var chanels = System.Enum.GetValues(typeof (Chanel));
        foreach (Chanel chanel in chanels)
        {
            Stop(chanel);
        }
    }


    #region GetSounds

    /// <summary>
    /// Returns the serialized array itself, not a copy, so writes into it change the stored clip
    /// set. For `nothing`, a new empty array lets callers read Length without a null check.
    /// </summary>
    public AudioClip[] GetHitSounds(headr head)
    {
        switch (head)
        {
            case headr.nothing:
                return new AudioClip[0];
            case headr.endeman:
                return ___HeadAudio__.endeman.Hits;
            case headr.wolf:
                return ___HeadAudio__.wolf.Hits;
            case headr.chicken:
                return ___HeadAudio__.chicken.Hits;
            case headr.blaze:
                return ___HeadAudio__.blaze.Hits;
            case headr.cow:
                return ___HeadAudio__.cow.Hits;
            case headr.creper:
                return ___HeadAudio__.creper.Hits;
            case headr.ghast:
                return ___HeadAudio__.ghast.Hits;
            case headr.pigman:
                return ___HeadAudio__.pigman.Hits;
            case headr.zombie:
                return ___HeadAudio__.zombie.Hits;
            case headr.guardian:
                return ___HeadAudio__.guardian.Hits;
            case headr.spider:
                return ___HeadAudio__.spider.Hits;
            case headr.sheep:
                return ___HeadAudio__.sheep.Hits;
            case headr.skeleton:
                return ___HeadAudio__.skeleton.Hits;
            case headr.testifican:
                return ___HeadAudio__.testifican.Hits;
            case headr.pig:
                return ___HeadAudio__.pig.Hits;
            case headr.giant:
                return ___HeadAudio__.giant.Hits;
            case headr.steve:
                return ___HeadAudio__.steve.Hits;

            default:
                // An undeclared head logs its value and returns null, so callers must handle null
                // as well as an empty array.
                Debug.LogError("nemam soundy pre " + head);
                return null;
        }
    }


    /// <summary>
    /// Same mapping as GetHitSounds, reading each head's Ambient array.
    /// </summary>
    public AudioClip[] GetAmbientSounds(headr head)
    {
        switch (head)
        {
            case headr.nothing:
                return new AudioClip[0];
            case headr.endeman:
                return ___HeadAudio__.endeman.Ambient;
            case headr.wolf:
                return ___HeadAudio__.wolf.Ambient;
            case headr.chicken:
                return ___HeadAudio__.chicken.Ambient;
            case headr.blaze:
                return ___HeadAudio__.blaze.Ambient;
            case headr.cow:
                return ___HeadAudio__.cow.Ambient;
            case headr.creper:
                return ___HeadAudio__.creper.Ambient;
            case headr.ghast:
                return ___HeadAudio__.ghast.Ambient;
            case headr.pigman:
                return ___HeadAudio__.pigman.Ambient;
            case headr.zombie:
                return ___HeadAudio__.zombie.Ambient;
            case headr.guardian:
                return ___HeadAudio__.guardian.Ambient;
            case headr.spider:
                return ___HeadAudio__.spider.Ambient;
            case headr.sheep:
                return ___HeadAudio__.sheep.Ambient;
            case headr.skeleton:
                return ___HeadAudio__.skeleton.Ambient;
            case headr.testifican:
                return ___HeadAudio__.testifican.Ambient;
            case headr.pig:
                return ___HeadAudio__.pig.Ambient;
            case headr.giant:
                return ___HeadAudio__.giant.Ambient;
            // Unlike `nothing`, this head returns null rather than an empty array, so callers must
            // test for null before reading Length.
            case headr.steve:
                return null;

            default:
                Debug.LogError("nemam soundy pre " + head);
                return null;
        }
    }

    /// <summary>
    /// Same mapping as GetHitSounds, reading Death arrays. Here `steve` gets a new empty array, as
    /// `nothing` does.
    /// </summary>
    public AudioClip[] GetDeathSounds(headr head)
    {
        switch (head)
        {
            case headr.nothing:
                return new AudioClip[0];
            case headr.endeman:
                return ___HeadAudio__.endeman.Death;
            case headr.wolf:
                return ___HeadAudio__.wolf.Death;
            case headr.chicken:
                return ___HeadAudio__.chicken.Death;
            case headr.blaze:
                return ___HeadAudio__.blaze.Death;
            case headr.cow:
                return ___HeadAudio__.cow.Death;
            case headr.creper:
                return ___HeadAudio__.creper.Death;
            case headr.ghast:
                return ___HeadAudio__.ghast.Death;
            case headr.pigman:
                return ___HeadAudio__.pigman.Death;
            case headr.zombie:
                return ___HeadAudio__.zombie.Death;
            case headr.guardian:
                return ___HeadAudio__.guardian.Death;
            case headr.spider:
                return ___HeadAudio__.spider.Death;
            case headr.sheep:
                return ___HeadAudio__.sheep.Death;
            case headr.skeleton:
                return ___HeadAudio__.skeleton.Death;
            case headr.testifican:
                return ___HeadAudio__.testifican.Death;
            case headr.pig:
                return ___HeadAudio__.pig.Death;
            case headr.giant:
                return ___HeadAudio__.giant.Death;
            case headr.steve:
                return new AudioClip[0];


            default:
                Debug.LogError("nemam soundy pre " + head);
                return null;
        }
    }

    /// <summary>
    /// Reads each block's Digs array. A clip from it played on the Dig channel is what sets the
    /// mining delay in Play.
    /// </summary>
    public AudioClip[] GetDigSounds(blockr block)
    {
        switch (block)
        {
            case blockr.nothing:
                return new AudioClip[0];
            case blockr.stone_cobblestone:
                return ___BlockAudio__.stone_cobblestone.Digs;
            case blockr.stone_coal:
                return ___BlockAudio__.stone_coal.Digs;
            case blockr.stone_diamond:
                return ___BlockAudio__.stone_diamond.Digs;
            case blockr.stone_emereald:
                return ___BlockAudio__.stone_emereald.Digs;
            case blockr.stone_gold:
                return ___BlockAudio__.stone_gold.Digs;
            case blockr.stone_ice:
                return ___BlockAudio__.stone_ice.Digs;
            case blockr.stone_iron:
                return ___BlockAudio__.stone_iron.Digs;
            case blockr.stone_lapis:
                return ___BlockAudio__.stone_lapis.Digs;
            case blockr.stone_obsidian:
                return ___BlockAudio__.stone_obsidian.Digs;
            case blockr.stone_redstone:
                return ___BlockAudio__.stone_redstone.Digs;
            case blockr.wood_acacia:
                return ___BlockAudio__.wood_acacia.Digs;
            case blockr.wood_britch:
                return ___BlockAudio__.wood_britch.Digs;
            case blockr.wood_dark_oak:
                return ___BlockAudio__.wood_dark_oak.Digs;
            case blockr.wood_jungle:
                return ___BlockAudio__.wood_jungle.Digs;
            case blockr.wood_oak:
                return ___BlockAudio__.wood_oak.Digs;
            case blockr.wood_spruce:
                return ___BlockAudio__.wood_spruce.Digs;
            case blockr.grass_clay:
                return ___BlockAudio__.grass_clay.Digs;
            case blockr.grass_dirt:
                return ___BlockAudio__.grass_dirt.Digs;
            case blockr.grass_gravel:
                return ___BlockAudio__.grass_gravel.Digs;
            case blockr.grass_sand:
                return ___BlockAudio__.grass_sand.Digs;
            case blockr.grass_snow:
                return ___BlockAudio__.grass_snow.Digs;
            case blockr.hoe_grass:
                return ___BlockAudio__.hoe_grass.Digs;
            case blockr.flintsteel:
                return ___BlockAudio__.flintsteel.Digs;
            default:
                Debug.LogError("Nemam pre" + block + "soundy");
                return null;
        }
    }

    /// <summary>
    /// Returns one clip rather than an array. For array entries, the int Random.Range excludes its
    /// upper bound: with Length 3 the index is 0, 1 or 2. An empty array gives Range(0, 0) = 0, and
    /// indexing it throws, so each array used here needs at least one clip.
    /// </summary>
    public AudioClip GetPlaceSound(blockr block)
    {
        switch (block)
        {
            case blockr.nothing:
                // Every case that breaks, `nothing` included, ends at the final return null,
                // meaning the block has no place sound.
                break;
            case blockr.stone_cobblestone:
                return ___PlaceAudio__.Cupplestone[Random.Range(0, ___PlaceAudio__.Cupplestone.Length)];
            case blockr.stone_coal:
                break;
            case blockr.stone_diamond:
                break;
            case blockr.stone_emereald:
                break;
            case blockr.stone_gold:
                break;
            case blockr.stone_ice:
                return ___PlaceAudio__.Ice[Random.Range(0, ___PlaceAudio__.Ice.Length)];
            case blockr.stone_iron:
                break;
            case blockr.stone_lapis:
                break;
            case blockr.stone_obsidian:
                return ___PlaceAudio__.Obsidian[Random.Range(0, ___PlaceAudio__.Obsidian.Length)];
            case blockr.stone_redstone:
                break;
            case blockr.wood_acacia:
                break;
            case blockr.wood_britch:
               return ___PlaceAudio__.Birch[Random.Range(0, ___PlaceAudio__.Birch.Length)];
            case blockr.wood_dark_oak:
                break;
            case blockr.wood_jungle:
                break;
            case blockr.wood_oak:
                return ___PlaceAudio__.Oak[Random.Range(0, ___PlaceAudio__.Oak.Length)];
            case blockr.wood_spruce:
                break;
            case blockr.grass_clay:
                return ___PlaceAudio__.Clay[Random.Range(0, ___PlaceAudio__.Clay.Length)];
               
            case blockr.grass_dirt:
                // Dirt and gravel hold one clip each, so no random pick is made.
                return ___PlaceAudio__.Dirt;
               
            case blockr.grass_gravel:
                return ___PlaceAudio__.Gravel;
             
            case blockr.grass_sand:
                return ___PlaceAudio__.Sand[Random.Range(0, ___PlaceAudio__.Sand.Length)];
               
            case blockr.grass_snow:
                return ___PlaceAudio__.Snow[Random.Range(0, ___PlaceAudio__.Snow.Length)];
               
            case blockr.hoe_grass:
                break;
            case blockr.flintsteel:
                break;
            default:
                // Unlike the other getters, an undeclared block throws here instead of logging and
                // returning null.
                throw new System.ArgumentOutOfRangeException("block");
        }
        // Shared result for all cases that break out of the switch.
        return null;
    }

    /// <summary>
    /// Mirrors GetDigSounds but reads each block's Pops array, with the same empty-array and null
    /// results.
    /// </summary>
    public AudioClip[] GetPopSounds(blockr block)
    {
        switch (block)
        {
            case blockr.nothing:
                return new AudioClip[0];
            case blockr.stone_cobblestone:
                return ___BlockAudio__.stone_cobblestone.Pops;
            case blockr.stone_coal:
                return ___BlockAudio__.stone_coal.Pops;
            case blockr.stone_diamond:
                return ___BlockAudio__.stone_diamond.Pops;
            case blockr.stone_emereald:
                return ___BlockAudio__.stone_emereald.Pops;
            case blockr.stone_gold:
                return ___BlockAudio__.stone_gold.Pops;
            case blockr.stone_ice:
                return ___BlockAudio__.stone_ice.Pops;
            case blockr.stone_iron:
                return ___BlockAudio__.stone_iron.Pops;
            case blockr.stone_lapis:
                return ___BlockAudio__.stone_lapis.Pops;
            case blockr.stone_obsidian:
                return ___BlockAudio__.stone_obsidian.Pops;
            case blockr.stone_redstone:
                return ___BlockAudio__.stone_redstone.Pops;
            case blockr.wood_acacia:
                return ___BlockAudio__.wood_acacia.Pops;
            case blockr.wood_britch:
                return ___BlockAudio__.wood_britch.Pops;
            case blockr.wood_dark_oak:
                return ___BlockAudio__.wood_dark_oak.Pops;
            case blockr.wood_jungle:
                return ___BlockAudio__.wood_jungle.Pops;
            case blockr.wood_oak:
                return ___BlockAudio__.wood_oak.Pops;
            case blockr.wood_spruce:
                return ___BlockAudio__.wood_spruce.Pops;
            case blockr.grass_clay:
                return ___BlockAudio__.grass_clay.Pops;
            case blockr.grass_dirt:
                return ___BlockAudio__.grass_dirt.Pops;
            case blockr.grass_gravel:
                return ___BlockAudio__.grass_gravel.Pops;
            case blockr.grass_sand:
                return ___BlockAudio__.grass_sand.Pops;
            case blockr.grass_snow:
                return ___BlockAudio__.grass_snow.Pops;
            case blockr.hoe_grass:
                return ___BlockAudio__.hoe_grass.Pops;
            case blockr.flintsteel:
                return ___BlockAudio__.flintsteel.Pops;
            default:
                Debug.LogError("Nemam pre" + block + "soundy");
                return null;
        }
    }

    #endregion


    #region Structs

    /// <summary>
    /// Clip sets for one block kind: Digs feeds GetDigSounds, Pops feeds GetPopSounds.
    /// </summary>
    [System.Serializable]
    public struct BlockAudio
    {
        public AudioClip[] Digs;
        public AudioClip[] Pops;
    }

    /// <summary>
    /// One entry per block case handled by GetDigSounds and GetPopSounds, named like the blockr
    /// values they map from.
    /// </summary>
    [System.Serializable]
    public struct BlockAudios
    {
        public BlockAudio stone_cobblestone;
        public BlockAudio stone_coal;
        public BlockAudio stone_diamond;
        public BlockAudio stone_emereald;
        public BlockAudio stone_gold;
        public BlockAudio stone_ice;
        public BlockAudio stone_iron;
        public BlockAudio stone_lapis;
        public BlockAudio stone_obsidian;
        public BlockAudio stone_redstone;
        public BlockAudio wood_acacia;
        public BlockAudio wood_britch;
        public BlockAudio wood_dark_oak;
        public BlockAudio wood_jungle;
        public BlockAudio wood_oak;
        public BlockAudio wood_spruce;
        public BlockAudio grass_clay;
        public BlockAudio grass_dirt;
        public BlockAudio grass_gravel;
        public BlockAudio grass_sand;
        public BlockAudio grass_snow;
        public BlockAudio hoe_grass;
        public BlockAudio flintsteel;
    }

    /// <summary>
    /// Clip sets for one head kind, one array per head getter.
    /// </summary>
    [System.Serializable]
    public struct HeadAudio
    {
        public AudioClip[] Ambient;
        public AudioClip[] Hits;
        public AudioClip[] Death;
    }

    /// <summary>
    /// One entry per head case in the getters. Steve's Ambient array is never read, since
    /// GetAmbientSounds returns null for it.
    /// </summary>
    [System.Serializable]
    public struct HeadAudios
    {
        public HeadAudio endeman;
        public HeadAudio wolf;
        public HeadAudio chicken;
        public HeadAudio blaze;
        public HeadAudio cow;
        public HeadAudio creper;
        public HeadAudio ghast;
        public HeadAudio pigman;
        public HeadAudio zombie;
        public HeadAudio guardian;
        public HeadAudio spider;
        public HeadAudio sheep;
        public HeadAudio skeleton;
        public HeadAudio testifican;
        public HeadAudio pig;
        public HeadAudio giant;
        public HeadAudio steve;
    }

    /// <summary>
    /// Entries for blocks that GetPlaceSound handles. The arrays are indexed at random and must not
    /// be empty.
    /// </summary>
    [System.Serializable]
    public struct PlaceAudios
    {
        public AudioClip Dirt;
        public AudioClip Gravel;
        public AudioClip[] Clay;
        public AudioClip[] Oak;
        public AudioClip[] Birch;
        public AudioClip[] Sand;
        public AudioClip[] Snow;
        public AudioClip[] Cupplestone;
        public AudioClip[] Ice;
        public AudioClip[] Obsidian;
    }

    #endregion

    public float debugg = 1;
}
