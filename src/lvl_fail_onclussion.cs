/*
 * Fails the level 2 seconds after a collider tagged cone enters this object's trigger.
 */
using UnityEngine;

public class lvl_fail_onclussion : MonoBehaviour
{
    public level_manager lm = new  level_manager();
    
    void Start()
    {
        
    }

    void Update()
    {
        
    }

    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "cone")
        {
            // Each such entry schedules its own call, so two cone contacts within 2 seconds run
            // onclick_fail twice.
            Invoke("lvl_fail",2f);
        }
    }

    public void lvl_fail()
    {
        lm.onclick_fail();
    }
}
