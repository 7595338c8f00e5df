/// <summary>
/// Turns a Platform about its local Z axis to follow the system clock like a clock hand. Unit "h"
/// maps 12 hours to a full turn, and "m" and "s" map 60 units to a full turn; at 3:00 with "h",
/// t=0.25 gives 90°. Start caches the rotation that every later angle is composed onto, and for
/// seconds it seeds previousSecond so no tick plays on the first step. syncRotation runs every
/// FixedUpdate.
/// </summary>
public class RealTimeRotation : Platform
{
    UnityEngine.Quaternion originalRotation;
          
    public string unit; //"h" or "m" or "s"
      
    int previousSecond;
    int secondTickIndex = 0;
                    
    void Start()
    {
        originalRotation = transform.rotation;
        if (unit == "s")
        {       
            float t = UnityEngine.Mathf.Repeat((float)System.DateTime.Now.TimeOfDay.TotalSeconds, 60) / 60;
            previousSecond = (int)(t * 60);
        }
    } 
    
    void syncRotation()
    {
        float t = 0; 
        if (unit == "h")
            t = UnityEngine.Mathf.Repeat((float)System.DateTime.Now.TimeOfDay.TotalHours, 12) / 12;
        else if (unit == "m")
            t = UnityEngine.Mathf.Repeat((float)System.DateTime.Now.TimeOfDay.TotalMinutes, 60) / 60;
        else if (unit == "s")
            t = UnityEngine.Mathf.Repeat((float)System.DateTime.Now.TimeOfDay.TotalSeconds, 60) / 60;
     
            
                    
        if (unit == "s")
        {             
            int currentSecond = (int)(t * 60);
            if (currentSecond != previousSecond)
            {
                previousSecond = currentSecond;    
                AudioManager.play2DSound(AudioManager.sounds2D.secondTick[secondTickIndex++], false, 1f);
                // Alternates between tick sounds 0 and 1 on each new second.
                if (secondTickIndex > 1) secondTickIndex = 0;
            }
        }                                                   
                                                              
        
        // Saved before the new rotation is applied, so it holds the pose from the previous step.
        previousLocalToWorldMatrix = transform.localToWorldMatrix;  
        transform.rotation = originalRotation * UnityEngine.Quaternion.Euler(0, 0, t * 360);
    }

    void FixedUpdate()
    {                                
        syncRotation();
    }

}
