using UnityEngine;

/// <summary>
/// State shared by the scripts: whether they run, and each fighter's flags.
/// </summary>
public static class Global
{
    public static bool DoNotRun;
    public static Fighter[] Fighters;

    public static void PlayAnimation(int me, Animator anim)
    {
        Fighter f = Fighters[me];
        anim.SetBool("FORWARD", f.FORWARD);
        anim.SetBool("BACKWARD", f.BACKWARD);
        anim.SetBool("CROUCH", f.CROUCH);
        anim.SetBool("RUN", f.RUN);
        anim.SetBool("AIM", f.AIM);
        anim.SetBool("DEATH_FORWARD", f.DEATH_FORWARD);
    }
}

public class Fighter
{
    public bool FORWARD, BACKWARD, CROUCH, RUN, AIM, DEATH_FORWARD, crouched;
}
