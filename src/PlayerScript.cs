/*
 * Reads keyboard and mouse input each frame into this player's entry of Global.Fighters, selected
 * by me, and turns the player from the physics step. Update sets the movement and aim flags and
 * resizes the collider for crouching. It also stores a turn amount in ROTATE, which FixedUpdate
 * applies as torque before playing the animation. Firing is limited by bulletBusy, which an Invoke
 * clears three seconds after each shot.
 */
using UnityEngine;

public class PlayerScript : MonoBehaviour
{
    public bool Male;
    [HideInInspector]
    public int me;			// this is me in my array of Fighters

    private Rigidbody RB;
    private Animator anim;
    private float ROTATE;
    const float ROTATE_NORMAL_SF = 15.0f;
    const float ROTATE_AIMING_SF = 5.0f;
    private float rotateSF = ROTATE_NORMAL_SF;
	private CapsuleCollider CC;
    public GameObject Bullet;
    public GameObject BlunderBuss;
    private bool bulletBusy;

    public LineRenderer aimLine;

    AudioScript AS;
    FighterMasterScript FMS;

    void Awake()
    {
        CC = GetComponent<CapsuleCollider>();
        AS = FindObjectOfType<AudioScript>();
        FMS = FindObjectOfType<FighterMasterScript>();
        anim = GetComponent<Animator>();
        anim.updateMode = AnimatorUpdateMode.AnimatePhysics;
        RB = GetComponent<Rigidbody>();
        RB.centerOfMass = new Vector3(0, 0.9f, 0);
        bulletBusy = false;
    }

    // Update is called once per frame
    public void Update()
    {
        if(Global.DoNotRun) {
            return;
        }
        // While DEATH_FORWARD is set, ROTATE is zeroed so FixedUpdate stops turning the body, and
        // the input flags keep their last values.
        if(Global.Fighters[me].DEATH_FORWARD) {
            ROTATE = 0.0f;
            return;
        }
        // Each flag is cleared before its key is read, so releasing a key clears the flag on the
        // next frame.
        Global.Fighters[me].FORWARD = false;
        if (Input.GetKey(KeyCode.W)) {
            Global.Fighters[me].FORWARD = true;
        }
        Global.Fighters[me].BACKWARD = false;
        if(Input.GetKey(KeyCode.S)) {
            Global.Fighters[me].BACKWARD = true;
        }
        Global.Fighters[me].CROUCH = false;
        if(Input.GetKey(KeyCode.A)) {
            Global.Fighters[me].CROUCH = true;
            }
        Global.Fighters[me].RUN = false;
        if (Input.GetKey(KeyCode.D)) {
            Global.Fighters[me].RUN = true;
            }
        if (Input.GetKey(KeyCode.Mouse0)) {
            FireBullet();
            }
        DoAim();
        // rotateSF was just set by DoAim, so aiming turns at 5 instead of 15 per unit of mouse
        // movement.
        ROTATE = Input.GetAxis("Mouse X") * rotateSF;
        Global.Fighters[me].crouched = Global.Fighters[me].CROUCH;
        Vector3 pos = CC.center;
        // Standing uses height 1.8 centred at 0.9 and crouching uses 1.0 centred at 0.5; in both
        // cases the capsule's bottom stays at y 0.
        CC.height = 1.8f;
        pos.y = 0.9f;
        if(Global.Fighters[me].CROUCH) {
            CC.height = 1.0f;
            pos.y = 0.5f;
        }
        CC.center = pos;
    }

    public void FixedUpdate()
    {
        if (Global.DoNotRun) {
            return;
        }
        // Torque is applied here rather than in Update because force changes belong in the physics
        // step.
        if (ROTATE != 0.0f) {
            RB.AddTorque(0.0f, ROTATE, 0.0f);
        }
        Global.PlayAnimation(me, anim);
    }

    private void DoAim() {
        Vector3 start, end;
        if (Input.GetKey(KeyCode.Mouse1)) {
            Global.Fighters[me].AIM = true;
            rotateSF = ROTATE_AIMING_SF;
            start = transform.position + new Vector3(0, 1, 0);
            end = start + 20 * transform.forward;
        }  else {
            Global.Fighters[me].AIM = false;
            rotateSF = ROTATE_NORMAL_SF;
            // When not aiming, both ends sit at the world origin, so the aim line has zero length.
            start = Vector3.zero;
            end = Vector3.zero;
        }
        aimLine.SetPosition(0, start);
        aimLine.SetPosition(1, end);
    }

    public void FireBullet() {
        // Holding the mouse button calls this every frame, so this flag is what limits firing to
        // one shot every three seconds.
        if(bulletBusy) {
            return;
        }
        GameObject newbullet = Instantiate(Bullet, BlunderBuss.transform);
        newbullet.GetComponent<BulletScript>().SetStartPosition(BlunderBuss.transform.position);
        newbullet.GetComponent<Rigidbody>().AddForce(50 * transform.forward, ForceMode.Impulse);
        AS.PlayFire();
        bulletBusy = true;
        // The method is found by its name string, so renaming BulletBusy stops the flag from ever
        // clearing.
        Invoke("BulletBusy", 3.0f);
    }

    void BulletBusy() {
        bulletBusy = false;
    }

}
