/// <summary>
/// Lets a user browse a list of visual effects, spawning each at the world origin, while
/// ThisDestroy removes an object after a set delay. ShowAllEffect keeps one shared index, i, into
/// its parallel name and prefab arrays, shows the current entry in a text element, and changes or
/// replays it on key presses. Every press creates a new instance, and this class never removes the
/// earlier ones.
/// </summary>
[System.Serializable]
public class ShowAllEffect : UnityEngine.MonoBehaviour
{
    public string[] EffectName;
    public UnityEngine.Transform[] Effect;
    public UnityEngine.GUIText Text1;
    public int i;
    public ShowAllEffect()
    {
        this.EffectName = new string[] { "BlueBall", "DeadBall", "DeadExplode", "ElementalArrow", "ElementalArrow2", "ElementalBal", "ElementalBall2", "ElementalBall3", "ElementalBall4", "Explode", "Explode2", "Explode3", "Explode4", "Explode5", "Explode6", "Explode7", "Explode8", "Explode9", "Explode10", "Explode11", "FireBall", "FlameEmission", "Hole", "IceBall", "IceCloud", "Kunai", "Kunai2", "Kunai3", "Kunai4", "Kunai5", "LaserFire", "LaserFire2", "LightningArrow", "LightningBall", "LightningBall2", "LightningRotateBall", "MagicCircleExplode", "MagicCircleRelease", "MagicCube", "PosionExplode", "Portal", "Portal2", "RainBowExplode", "RainBowExplode2", "RuneOfMagicCircle", "StarCore", "StormCloud", "Strom", "SummonMagicCircle", "SummonMagicCircle2", "SummonMagicCircle3", "Swamp" };
        this.Effect = new UnityEngine.Transform[53];
    }
    public virtual void Start()
    {
        // Spawns the effect at the starting index when the component starts.
        UnityEngine.Object.Instantiate(this.Effect[this.i], new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
    }
    public virtual void Update()
    {
        // Shows the position counting from one, so index 0 reads "1:BlueBall".
        this.Text1.text = (this.i + 1) + ":" + this.EffectName[this.i];
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Z))
        {
            // Z steps back and wraps, so from index 0 it goes to 51, the last name.
            if (this.i <= 0)
                this.i = 51;
            else
                this.i--;
            UnityEngine.Object.Instantiate(this.Effect[this.i], new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
        }
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.X))
        {
            // X steps forward and wraps, so from index 51 it goes back to 0.
            if (this.i < 51)
                this.i++;
            else
                this.i = 0;
            UnityEngine.Object.Instantiate(this.Effect[this.i], new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
        }
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.C))
        {
            // C spawns the current effect again without changing the index.
            UnityEngine.Object.Instantiate(this.Effect[this.i], new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
        }
    }
}
[System.Serializable]
public class ThisDestroy : UnityEngine.MonoBehaviour
{
    public float time;
    /// <summary>
    /// The lifetime defaults to one second, and the serialized public field can be changed per
    /// object.
    /// </summary>
    public ThisDestroy() { this.time = 1; }
    public virtual void Start()
    {
        UnityEngine.Object.Destroy(this.gameObject, this.time);
        // Disabling stops Update calls, but the delayed destroy scheduled on the line above still
        // takes place.
        this.enabled = false;
    }
    public virtual void Update()
    {
    }
}
