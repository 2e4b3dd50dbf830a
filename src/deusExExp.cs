/*
 * Builds an endless track that runs down the y axis by recycling pooled tunnel pieces. Each frame,
 * Update places a random inactive piece from the current world's pool at height lastOne and moves
 * lastOne down 60, as long as that point is no more than 200 units below target. After each
 * regular placement, Emp may add a filler piece from the empty pool, and it adds fewer as circle
 * rises. After unrandom regular placements, Update raises circle and runs Unko, which lays a
 * bigger piece, a run of big pieces and then a two-way or three-way fork whose branches are filled
 * with world tunnels; the static flag shit then holds back regular placement until it is cleared
 * again. Re resets the pools, upgrades and shared statics and lays the opening run through
 * Fatstart, while WorldChange switches the pool and the speed limit.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DeusExExp : MonoBehaviour
{
        /// <summary>
        /// When false, Unko always builds a two-way fork, and both of its branches come from the
        /// world1 pool.
        /// </summary>
        public  bool  FullGame = true;
        /// <summary>
        /// Regular tunnel pools for worlds 1 to 3. Re, TurnOff and Update index them directly up to
        /// 49, so each needs 50 assigned slots, and Unko draws world2 and world3 indices from
        /// world1.Length.
        /// </summary>
        public  GameObject [ ]  world1 = new GameObject[50];
        public  GameObject [ ]  world2 = new GameObject[50];
        public  GameObject [ ]  world3 = new GameObject[50];
        /// <summary>
        /// Filler pieces in three groups of five: 0-4 for world 1, 5-9 for world 2 and 10-14 for
        /// world 3, matching the group and rotation choices in Emp.
        /// </summary>
        public  GameObject [ ]  empty = new GameObject[15];
         /// <summary>
         /// Wide pieces, used by Fatstart for the opening run and by Unko for the run before a
         /// fork; a draw that hits an active slot is skipped, not retried.
         /// </summary>
         public  GameObject [ ]  big = new GameObject[11];
         public  GameObject [ ]  bigger = new GameObject[1];
        public  GameObject [ ]  smaller = new GameObject[1];
        public  GameObject [ ]  ways2 = new GameObject[1];
        public  GameObject [ ]  ways3 = new GameObject[1];
        /// <summary>
        /// Offsets in the fork piece's local space where branches begin: entries 0 and 1 serve the
        /// two-way fork, and entries 2, 3 and 4 serve the three-way fork; each branch stacks its
        /// tunnels downward from its point in steps of 60.
        /// </summary>
        public  Vector3 [ ]  forkspoints = new Vector3[5];
        public  int  world = 0;
         /// <summary>
         /// Difficulty tier. Re sets it from difficulty, and Update raises it by one per wide run
         /// up to 10. A higher tier widens the pool draw, lowers the filler chance, lengthens the
         /// wide run and the interval before the next one, and raises the speed limit.
         /// </summary>
         public  int  circle = 0;
         /// <summary>
         /// Last lvl passed to WorldChange; receiving the same value twice in a row sets repeat to
         /// 1.
         /// </summary>
         public  int  old = 0;
        
        public  int  min = 1;
        public  int  max = 3;
        /// <summary>
        /// When 1, adds five slots to the index range that Update draws from.
        /// </summary>
        public  int  repeat = 0;
        
        /// <summary>
        /// Y of the next spawn point, shared as a static. Re starts it at -140, and every placed
        /// piece lowers it by 60, so pieces stack downward without gaps.
        /// </summary>
        public static  float  lastOne = -140;
        /// <summary>
        /// Current world, which selects the pool. Update and Emp only act on 1, 2 or 3, so any
        /// other value places nothing.
        /// </summary>
        public static  int  baaaby = 1;
        /// <summary>
        /// Stored negative, because the track runs toward negative y.
        /// </summary>
        public static  float  speedlimitpub;
        public  float  startingspeed;
        public  float  speedstep;
        /// <summary>
        /// X and z of every placement, so the track stays on one vertical line; Re resets both to
        /// 0.
        /// </summary>
        public static  float  choX = 0;
        public static  float  choZ = 0;
        public  GameObject  target;
        public  float  dist;
        
        /// <summary>
        /// Index into empty chosen by Emp; always inside the group for the current world.
        /// </summary>
        public  int  rund = 0;
        public  int  wa2 = 0;
        public  int  wa3 = 0;
        public  int  fork = 0;
        public  int  curdiff;
        public  Transform  testtunnel;
        /// <summary>
        /// World positions of the last tunnel placed on each branch of the latest fork. Because the
        /// deepest piece of each branch is placed last, each value ends at the bottom of its
        /// branch.
        /// </summary>
        public static  Vector3  wa1l;
        public static  Vector3  wa2l;
        public static  Vector3  wa3l;
        
        /// <summary>
        /// While true, Update places no regular tunnels. Update and Unko set it, and Re clears it.
        /// </summary>
        public static  bool  shit;
        
        
        
        /// <summary>
        /// Points at the instance most recently reset by Re, so other scripts can reach it through
        /// the class.
        /// </summary>
        public static DeusExExp Self;
        
        /// <summary>
        /// Set after each regular placement to request a filler piece. Emp clears it unless the
        /// filler slot it drew was busy.
        /// </summary>
        public  bool  em = false;
        public  int  randomNumber = 1;
        /// <summary>
        /// Regular tunnels placed since the last wide run; filler and fork pieces do not count.
        /// Update compares it with unrandom.
        /// </summary>
        public  int  notSoRandomBabyyyy = 0;
        private  int  rand;
        
        /// <summary>
        /// Number of draws Fatstart makes from big at the start of a run.
        /// </summary>
        public  int  startingtunnelsnumber = 5;
        public  int  difficulty;
        /// <summary>
        /// Regular placements needed before the next wide run, computed as 10+circle*2 (for
        /// example, circle 3 gives 16). It is refreshed only by Re and WorldChange, so the raise of
        /// circle in Update does not change it.
        /// </summary>
        public  int  unrandom;
         /// <summary>
         /// Size of the wide run passed to Unko, which is (int)(circle*0.75+2).
         /// </summary>
         public  int  BigTunnelCount = 0;
         
         /// <summary>
         /// Deactivates every pooled piece without touching counters, lastOne or shit. The loops
         /// index the world pools up to 49 and empty up to 14, so those arrays must be at least
         /// that long with every slot assigned.
         /// </summary>
         public void TurnOff()
                  {
                  /// WAYS
                                      for  (var  i  =  0;  i  <  50;  i  ++  )  
                      {
                       world1[i].SetActiveRecursively( false ) ;
                  world2[i].SetActiveRecursively( false ) ; 
                  world3[i].SetActiveRecursively( false ) ; 
                        }
                      
                      for  (var  i  =  0;  i  <  15;  i  ++  )  
                      {
                       empty[i].SetActiveRecursively( false ) ;
                      
                      }                      
                              
                    /// BIG
                                      for  (var  p  =  0;  p  <  big.Length;  p  ++  )  
                      {
                       big[p].SetActiveRecursively( false ) ;
      
                      }
                              
                      /// BIGGER
                                      for  (var  i4  =  0;  i4  <  bigger.Length;  i4  ++  )  
                      {
                       bigger[i4].SetActiveRecursively( false ) ;
      
                      }
                              /// SMALLER
                                      for  (var  i5  =  0;  i5  <  smaller.Length;  i5  ++  )  
                      {
                       smaller[i5].SetActiveRecursively( false ) ;
      
                      }
                              
                                      for  (var  i1  =  0;  i1  <  ways2.Length;  i1  ++  )  
                      {
                       ways2[i1].SetActiveRecursively( false ) ;
      
                      }
                                              for  (var  i2  =  0;  i2  <  ways3.Length;  i2  ++  )  
                      {
                       ways3[i2].SetActiveRecursively( false ) ;
      
                      }
                              
      
                  }
         
         
        


/// <summary>
/// Restarts a run: it consumes one charge of each active upgrade, hides all pooled pieces, resets
/// the shared spawn state, lays the opening run and saves the upgrade state to PlayerPrefs.
/// </summary>
public void Re()
{
    FullGame=true;
    // Sets a countdown that lives in another class to 33 at the start of every run.
    decayExExp.CountDown=33;
        Self  =  this;
        
        // Uses the base speed without any circle bonus; WorldChange later adds circle*speedstep.
        speedlimitpub  =startingspeed*-1;
        
      // For each of the eight upgrades marked active, one stored charge is used up. For example,
      // Upgrade 1 with Upgrades 2 leaves 1 and stays active, while Upgrades 0 drops to -1, so both
      // values are zeroed and the upgrade turns off.
      for(var i=0;i<8;i++)
                {
                    if(Options.Upgrade[i]==1)
                    {
                        Options.Upgrades[i]--;
                        if(Options.Upgrades[i]==-1)
                        {
                            Options.Upgrade[i]=0;
                            Options.Upgrades[i]=0;
                        }
                    }
                        
                }
                
        // The same deactivation as TurnOff, done inline before the state reset so that Fatstart
        // finds every slot free.
        for  (var  i  =  0;  i  <  50;  i  ++  )  
                      {
                       world1[i].SetActiveRecursively( false ) ;
                  world2[i].SetActiveRecursively( false ) ; 
                  world3[i].SetActiveRecursively( false ) ; 
                        }
                      
                      for  (var  i  =  0;  i  <  15;  i  ++  )  
                      {
                       empty[i].SetActiveRecursively( false ) ;
                      
                      }
                      
                      shit=false;
                              /// BIG
                                      for  (var  i1  =  0;  i1  <  big.Length;  i1  ++  )  
                      {
                       big[i1].SetActiveRecursively( false ) ;
      
                      }
                              
                      /// BIGGER
                                      for  (var  i2  =  0;  i2  <  bigger.Length;  i2  ++  )  
                      {
                       bigger[i2].SetActiveRecursively( false ) ;
      
                      }
                              /// SMALLER
                                      for  (var  i3  =  0;  i3  <  smaller.Length;  i3  ++  )  
                      {
                       smaller[i3].SetActiveRecursively( false ) ;
      
                      }
                              
                                      for  (var  i4  =  0;  i4  <  ways2.Length;  i4  ++  )  
                      {
                       ways2[i4].SetActiveRecursively( false ) ;
      
                      }
                                              for  (var  i5  =  0;  i5  <  ways3.Length;  i5  ++  )  
                      {
                       ways3[i5].SetActiveRecursively( false ) ;
      
                      }
                              
      
        // Returns to the lowest world, so Update draws from the pool selected by min.
        baaaby=min;
        // Must be reset before Fatstart, which starts placing from this height.
        lastOne = -140;
        // Starts the tier at the configured difficulty, ignoring any raises from the previous run.
        circle=difficulty;
        choX=0;
        choZ=0;
        // This must stay in step with the formula in WorldChange so the interval until the next
        // wide run is the same; the count of regular placements starts again.
        unrandom=10+circle*2;
        notSoRandomBabyyyy=0;
        
      // Lays the opening run right below -140, before Update begins filling the rest.
      Fatstart();
      shit=false;
      
      // Writes the values after the charge step above, so the saved counts already include this
      // run's use.
      PlayerPrefs.SetInt( "upMagnet", Options.Upgrades[0] ); 
      PlayerPrefs.SetInt( "upMult", Options.Upgrades[1] );
      PlayerPrefs.SetInt( "upTime", Options.Upgrades[2] );
      PlayerPrefs.SetInt( "upEnergy", Options.Upgrades[3] );
      PlayerPrefs.SetInt( "upShroom", Options.Upgrades[4] );
      PlayerPrefs.SetInt( "upRocket", Options.Upgrades[5] );
      PlayerPrefs.SetInt( "upSmoke", Options.Upgrades[6] );
      PlayerPrefs.SetInt( "upAlco", Options.Upgrades[7] );
      PlayerPrefs.SetInt( "bupMagnet", Options.Upgrade[0] ); 
      PlayerPrefs.SetInt( "bupMult", Options.Upgrade[1] );
      PlayerPrefs.SetInt( "bupTime", Options.Upgrade[2] );
      PlayerPrefs.SetInt( "bupEnergy", Options.Upgrade[3] );
      PlayerPrefs.SetInt( "bupShroom", Options.Upgrade[4] );
      PlayerPrefs.SetInt( "bupRocket", Options.Upgrade[5] );
      PlayerPrefs.SetInt( "bupSmoke", Options.Upgrade[6] );
      PlayerPrefs.SetInt( "bupAlco", Options.Upgrade[7] );
       // Flushes the sixteen keys to storage right away rather than waiting for PlayerPrefs to
       // save on its own.
       PlayerPrefs.Save();
}

public void Start()
 { 
       // Runs the full reset once when the component starts, so the first frame of Update finds
       // pools and counters ready.
       Re();
} 

/// <summary>
/// Switches the world pool to lvl and refreshes the speed limit and interval for the current
/// circle.
/// </summary>
public void WorldChange(int lvl)
{
    baaaby=lvl;
  

		
		    repeat=0;
            // Choosing the same world twice in a row sets repeat, which widens the index range
            // Update draws from by five slots.
            if(old==baaaby) repeat=1;
            old=baaaby;
            // Zero-based copy of the level.
            world=old-1;
            // Speed grows linearly with circle. For example, startingspeed 20, speedstep 2 and
            // circle 3 give (20+6)*-1 = -26.
            speedlimitpub=(startingspeed+circle*speedstep)*-1;
            unrandom=10+circle*2;
}
/// <summary>
/// Runs once per frame and places at most one regular tunnel per frame. The only exception is the
/// wide run, which Unko lays all at once.
/// </summary>
public void Update () 
{       var  t = true;
        // Distance from the target down to the next spawn point. With target y at -100 and lastOne
        // at -280, dist is -180, so a piece is placed; once lastOne reaches -320, dist is -220 and
        // placement pauses until the target moves further down.
        dist = lastOne;
        dist -= target.transform.position.y;
        // This check runs before the placement test, so a wide run starts on the frame the count
        // is reached, even while placement would be paused by distance.
        if(notSoRandomBabyyyy>=unrandom)
                {
                    shit=true;
                    notSoRandomBabyyyy=0;
                    // Capped at 10, which keeps the draw range below 15+30+5 = 50, the pool size.
                    if(circle<10) circle++;
                    // Worked values: circle 0 gives 2 wide pieces, circle 4 gives (int)5.0 = 5,
                    // and circle 10 gives (int)9.5 = 9.
                    BigTunnelCount=(int)((circle*0.75f)+2);
                    // A Unity coroutine runs up to its first yield inside StartCoroutine, and Unko
                    // only yields at its end, so every piece of the wide run and the fork is
                    // placed during this call.
                    StartCoroutine(Unko(BigTunnelCount));
                }    
        // Regular placement requires the spawn point to be within 200 units below the target and
        // no fork to be holding it back.
        if(!(dist<-200) && !shit)
        {
          
          // The upper bound is exclusive, so at circle 0 with no repeat only slots 0-14 can be
          // chosen, while at circle 10 with repeat the range covers 0-49.
          randomNumber = Random.Range(0,15+circle*3+repeat*5);
                     
        // If the drawn slot is already active, nothing is placed this frame; the next frame draws
        // again.
        if(baaaby==1 && !world1[randomNumber].active )
         {
            world1[randomNumber].transform.position=new Vector3(choX,lastOne,choZ);
            // World 1 pieces get any whole yaw from 1 to 358 degrees.
            world1[randomNumber].transform.eulerAngles = new Vector3(0,Random.Range(1,359),0);
            world1[randomNumber].SetActiveRecursively( true ) ; 
            // Re is broadcast after activation so that the recycled piece resets its own state at
            // its new spot.
            world1[randomNumber].BroadcastMessage("Re");
            // Only these regular placements advance the count toward the next wide run.
            notSoRandomBabyyyy++;
            lastOne-=60;
            em=true;
            // Emp runs after lastOne has stepped down, so any filler lands directly below the new
            // tunnel.
            Emp();
          }
          if(baaaby==2 && !world2[randomNumber].active )
          {
            world2[randomNumber].transform.position=new Vector3(choX,lastOne,choZ);
            // World 2 pieces turn only in quarter steps: 90, 180, 270 or 360 degrees.
            world2[randomNumber].transform.eulerAngles = new Vector3(0,90*Random.Range(1,5),0);
            world2[randomNumber].SetActiveRecursively( true ) ;   
            world2[randomNumber].BroadcastMessage("Re");
            notSoRandomBabyyyy++;
            lastOne-=60;
            em=true;
            Emp();
          }
          if(baaaby==3 && !world3[randomNumber].active )
          {
            world3[randomNumber].transform.position=new Vector3(choX,lastOne,choZ);
            // World 3 pieces turn in 72-degree steps up to 360 and are flipped 180 degrees on z.
            world3[randomNumber].transform.eulerAngles = new Vector3(0,72*Random.Range(1,6),180);
            world3[randomNumber].SetActiveRecursively( true ) ; 
            world3[randomNumber].BroadcastMessage("Re");
            notSoRandomBabyyyy++;
            lastOne-=60;
            em=true;
            Emp();
          }
          
          // em is still true only when the previous Emp drew a busy filler slot, so this gives one
          // more draw in the same frame. It can also fire on a frame with no placement if em was
          // left true earlier.
          if(em==t)Emp();
        }
}

/// <summary>
/// Decides whether to place a filler piece below the last regular tunnel, with the chance falling
/// as circle rises.
/// </summary>
public void Emp()
{
                // rand is 0-8, and a filler is placed only when rand exceeds circle. At circle 0
                // the chance is 8/9, at circle 3 it is 5/9, and from circle 8 on no filler is
                // placed.
                rand=Random.Range(0,9);
                if(rand<=circle)em=false;
                if(rand > circle)
                {
                 // Each world draws only from its own group of five filler slots.
                 if(baaaby==1)rund=Random.Range(0,5);
                 if(baaaby==2)rund=Random.Range(5,10);
                 if(baaaby==3)rund=Random.Range(10,15);
                 // A busy slot places nothing and leaves em true, so Update's trailing check can
                 // draw once more.
                 if(!empty[rund].active)
                 {
                     empty[rund].transform.position=new Vector3(choX,lastOne,choZ);
                     // The rotation follows the slot group, so each filler gets the same angle
                     // steps as the regular tunnels of its world.
                     if(rund>9) empty[rund].transform.eulerAngles=new Vector3(0,Random.Range(1,6)*72,180);
                     if(rund>4 && rund<10)empty[rund].transform.eulerAngles=new Vector3(0,90*Random.Range(1,5),0);
                     if(rund<5)empty[rund].transform.eulerAngles=new Vector3(0,Random.Range(1,359),0);
                     
                     
                     empty[rund].SetActiveRecursively( true ) ; 
                     empty[rund].BroadcastMessage("Re");
                     
                     // The filler takes up one 60-unit step, just as a regular tunnel does.
                     lastOne-=60;
                     em=false;
                 }
                
                }
     
}


     /// <summary>
     /// Lays the wide run and then a fork whose branches are pre-filled with tunnels. Every piece
     /// is placed before the only yield.
     /// </summary>
     public IEnumerator Unko (int widenum)
{
    // A bigger piece is placed only when slot 0 is free. If the random slot is free it is used;
    // otherwise slot 0 is used. With a single slot, both paths pick index 0.
    if(!bigger[0].active)
    {
     var randomNumber21 = Random.Range(0,bigger.Length);
     if(!bigger[randomNumber21].active)
    {
        bigger[randomNumber21].transform.position=new Vector3(choX,lastOne,choZ);
            bigger[randomNumber21].transform.eulerAngles = new Vector3(0,Random.Range(1,359),0);
            bigger[randomNumber21].SetActiveRecursively( true ) ; 
            bigger[randomNumber21].BroadcastMessage("Re");
            lastOne-=60;
        
    }
    else
    {
        bigger[0].transform.position=new Vector3(choX,lastOne,choZ);
            bigger[0].transform.eulerAngles = new Vector3(0,Random.Range(1,359),0);
            bigger[0].SetActiveRecursively( true ) ; 
            bigger[0].BroadcastMessage("Re");
            lastOne-=60;
    }
    
}
    // Each of the widenum draws places a big piece only if the drawn slot is free, so repeated
    // draws can leave the run shorter than widenum.
    if(widenum>0)
    for(var i=0;i<widenum;i++)
    {
        
        var randomNumber20 = Random.Range(0,big.Length);
        if(!big[randomNumber20].active)
        {
            big[randomNumber20].transform.position=new Vector3(choX,lastOne,choZ);
            big[randomNumber20].transform.eulerAngles = new Vector3(0,Random.Range(1,359),0);
            big[randomNumber20].SetActiveRecursively( true ) ; 
            big[randomNumber20].BroadcastMessage("Re");
            lastOne-=60;  
        }
        
    }
    

    // Without FullGame nu stays 2, so the fork is always two-way. With FullGame, nu is 0-3, giving
    // a two-way fork three times in four and a three-way fork otherwise.
    var nu=2;
    if(FullGame) nu=Random.Range(0,4);
    
    
    if(nu<=2)
    {
            wa2 = Random.Range(0,ways2.Length);
            // Holds back regular placement in Update while the fork's branches exist.
            shit=true;
            
            // The fork sits at the current lastOne, and lastOne is not stepped down afterward.
            ways2[wa2].transform.position=new Vector3(choX,lastOne,choZ);
            ways2[wa2].transform.eulerAngles = new Vector3(0,Random.Range(1,359),0);
            ways2[wa2].SetActiveRecursively( true ) ; 
            ways2[wa2].BroadcastMessage("Re");
                        
             // Pool choice per branch: 0 is world1, 1 is world2 and 2 is world3. Both stay 0 when
             // FullGame is false.
             var ch=0;
             var ch2=0;
             
             if(FullGame)
             {
             ch=Random.Range(0,3);
             ch2=Random.Range(0,3);
             }
             
             
            // Each branch gets three tunnels stacked 60 apart below its fork point, drawn from the
            // whole world pool.
            for(var i0=0;i0<3;i0++) 
            {
           
            // The index is drawn from world1.Length even when the branch uses world2 or world3.
            var randomNumber121 = Random.Range(0,world1.Length);
           
            if(ch==0) 
            { 
                    // A busy slot undoes the step, so the loop keeps drawing until it finds a free
                    // slot.
                    if(!world1[randomNumber121].active)
                    {
                        // Parenting the tunnel to the fork for a moment makes the local offset
                        // below follow the fork's position and random yaw.
                        world1[randomNumber121].transform.parent=ways2[wa2].transform;
                        // Tunnel i0 sits i0*60 below the branch point. For example, with
                        // forkspoints[0].y at -20, the three tunnels land at -20, -80 and -140 in
                        // fork space.
                        world1[randomNumber121].transform.localPosition=new Vector3(forkspoints[0].x,forkspoints[0].y-i0*60,forkspoints[0].z);
                        world1[randomNumber121].transform.eulerAngles = new Vector3(0,Random.Range(1,359),0);
                        world1[randomNumber121].SetActiveRecursively( true ) ;
                        world1[randomNumber121].BroadcastMessage("Re");
                        // Tells the piece which world pool it came from; DontRequireReceiver keeps
                        // pieces without a Flvl handler from raising an error.
                        world1[randomNumber121].BroadcastMessage("Flvl",1,SendMessageOptions.DontRequireReceiver);
                        // Clearing the parent keeps the world position just set, so the tunnel
                        // stays in place but no longer moves with the fork.
                        world1[randomNumber121].transform.parent=null;
                        wa1l=world1[randomNumber121].transform.position;
                    }  
                    else  i0--;
            }  
            
            if(ch==1) 
            { 
                    if(!world2[randomNumber121].active)
                    {
                        world2[randomNumber121].transform.parent=ways2[wa2].transform;
                        world2[randomNumber121].transform.localPosition=new Vector3(forkspoints[0].x,forkspoints[0].y-i0*60,forkspoints[0].z);
                        world2[randomNumber121].transform.eulerAngles = new Vector3(0,Random.Range(1,5)*90,0);
                        world2[randomNumber121].SetActiveRecursively( true ) ;
                        world2[randomNumber121].BroadcastMessage("Re");
                        world2[randomNumber121].BroadcastMessage("Flvl",2,SendMessageOptions.DontRequireReceiver);
                        world2[randomNumber121].transform.parent=null;
                        wa1l=world2[randomNumber121].transform.position;
                    }  
                    else  i0--;
            }
            
            if(ch==2) 
            { 
                    if(!world3[randomNumber121].active)
                    {
                        world3[randomNumber121].transform.parent=ways2[wa2].transform;
                        world3[randomNumber121].transform.localPosition=new Vector3(forkspoints[0].x,forkspoints[0].y-i0*60,forkspoints[0].z);
                        world3[randomNumber121].transform.eulerAngles = new Vector3(0,Random.Range(1,6)*72,180);
                        world3[randomNumber121].SetActiveRecursively( true ) ;
                        world3[randomNumber121].BroadcastMessage("Re");
                        
                        world3[randomNumber121].BroadcastMessage("Flvl",3,SendMessageOptions.DontRequireReceiver);
                         
                        world3[randomNumber121].transform.parent=null;
                        wa1l=world3[randomNumber121].transform.position;
                    }  
                    else  i0--;
            }
            
            }
            
            
        // Second branch: same steps as the first, starting from forkspoints[1] with pool choice
        // ch2, and it records its deepest tunnel in wa2l.
        for(var i1=0;i1<3;i1++) 
            {
            var randomNumber222 = Random.Range(0,world1.Length);
            if(ch2==0) 
            { 
                    if(!world1[randomNumber222].active)
                    {
                        world1[randomNumber222].transform.parent=ways2[wa2].transform;
                        world1[randomNumber222].transform.localPosition=new Vector3(forkspoints[1].x,forkspoints[1].y-i1*60,forkspoints[1].z);
                        world1[randomNumber222].transform.eulerAngles = new Vector3(0,Random.Range(1,359),0);
                        world1[randomNumber222].SetActiveRecursively( true ) ;
                        world1[randomNumber222].BroadcastMessage("Re");
                        
                        
                        world1[randomNumber222].BroadcastMessage("Flvl",1,SendMessageOptions.DontRequireReceiver);
                         
                        
                        world1[randomNumber222].transform.parent=null;
                        wa2l=world1[randomNumber222].transform.position;
                    }  
                    else  i1--;
            }  
            
            if(ch2==1) 
            { 
                    if(!world2[randomNumber222].active)
                    {
                        world2[randomNumber222].transform.parent=ways2[wa2].transform;
                        world2[randomNumber222].transform.localPosition=new Vector3(forkspoints[1].x,forkspoints[1].y-i1*60,forkspoints[1].z);
                        world2[randomNumber222].transform.eulerAngles = new Vector3(0,Random.Range(1,5)*90,0);
                        world2[randomNumber222].SetActiveRecursively( true ) ;
                        world2[randomNumber222].BroadcastMessage("Re");
                        
                        world2[randomNumber222].BroadcastMessage("Flvl",2,SendMessageOptions.DontRequireReceiver);
                         
                        
                        world2[randomNumber222].transform.parent=null;
                        wa2l=world2[randomNumber222].transform.position;
                    }  
                    else  i1--;
            }
            
            if(ch2==2) 
            { 
                    if(!world3[randomNumber222].active)
                    {
                        world3[randomNumber222].transform.parent=ways2[wa2].transform;
                        world3[randomNumber222].transform.localPosition=new Vector3(forkspoints[1].x,forkspoints[1].y-i1*60,forkspoints[1].z);
                        world3[randomNumber222].transform.eulerAngles = new Vector3(0,Random.Range(1,6)*72,180);
                        world3[randomNumber222].SetActiveRecursively( true ) ;
                        world3[randomNumber222].BroadcastMessage("Re");
                        
                        world3[randomNumber222].BroadcastMessage("Flvl",3,SendMessageOptions.DontRequireReceiver);
                         
                        
                        world3[randomNumber222].transform.parent=null;
                        wa2l=world3[randomNumber222].transform.position;
                    }  
                    else  i1--;
            }
           
            
            }
            
    }
    
    // Reachable only when FullGame is true, since nu is fixed at 2 otherwise.
    if(nu==3)
    {
            wa3 = Random.Range(0,ways3.Length);
            shit=true;
            
            ways3[wa3].transform.position=new Vector3(choX,lastOne,choZ);
            ways3[wa3].transform.eulerAngles = new Vector3(0,Random.Range(1,359),0);
            ways3[wa3].SetActiveRecursively( true ) ; 
            ways3[wa3].BroadcastMessage("Re");
            
            // Each of the three branches picks its pool on its own, so all three may share one
            // world or all differ.
            var ch=Random.Range(0,3);
             var ch2=Random.Range(0,3);
            var ch3=Random.Range(0,3);
             // First branch of the three-way fork: it starts at forkspoints[2], uses the same
             // retry-on-busy loop as the two-way branches and records its deepest tunnel in wa1l.
             for(var k=0;k<3;k++) 
            {
           
            var randomNumber121 = Random.Range(0,world1.Length);
           
            if(ch==0) 
            { 
                    if(!world1[randomNumber121].active)
                    {
                        world1[randomNumber121].transform.parent=ways3[wa3].transform;
                        world1[randomNumber121].transform.localPosition=new Vector3(forkspoints[2].x,forkspoints[2].y-k*60,forkspoints[2].z);
                        world1[randomNumber121].transform.eulerAngles = new Vector3(0,Random.Range(1,359),0);
                        world1[randomNumber121].SetActiveRecursively( true ) ;
                        world1[randomNumber121].BroadcastMessage("Re");
                        
                        world1[randomNumber121].BroadcastMessage("Flvl",1,SendMessageOptions.DontRequireReceiver);
                        
                        world1[randomNumber121].transform.parent=null;
                        wa1l=world1[randomNumber121].transform.position;
                    }  
                    else  k--;
            }  
            
            if(ch==1) 
            { 
                    if(!world2[randomNumber121].active)
                    {
                        world2[randomNumber121].transform.parent=ways3[wa3].transform;
                        world2[randomNumber121].transform.localPosition=new Vector3(forkspoints[2].x,forkspoints[2].y-k*60,forkspoints[2].z);
                        world2[randomNumber121].transform.eulerAngles = new Vector3(0,Random.Range(1,5)*90,0);
                        world2[randomNumber121].SetActiveRecursively( true ) ;
                        world2[randomNumber121].BroadcastMessage("Re");
                        
                        world2[randomNumber121].BroadcastMessage("Flvl",2,SendMessageOptions.DontRequireReceiver);
                        
                        world2[randomNumber121].transform.parent=null;
                        wa1l=world2[randomNumber121].transform.position;
                    }  
                    else  k--;
            }
            
            if(ch==2) 
            { 
                    if(!world3[randomNumber121].active)
                    {
                        world3[randomNumber121].transform.parent=ways3[wa3].transform;
                        world3[randomNumber121].transform.localPosition=new Vector3(forkspoints[2].x,forkspoints[2].y-k*60,forkspoints[2].z);
                        world3[randomNumber121].transform.eulerAngles = new Vector3(0,Random.Range(1,6)*72,180);
                        world3[randomNumber121].SetActiveRecursively( true ) ;
                        world3[randomNumber121].BroadcastMessage("Re");
                        
                        world3[randomNumber121].BroadcastMessage("Flvl",3,SendMessageOptions.DontRequireReceiver);
                        
                        world3[randomNumber121].transform.parent=null;
                        wa1l=world3[randomNumber121].transform.position;
                    }  
                    else  k--;
             }
             
             
            }
            
            
        // Middle branch, starting at forkspoints[3]; it records its deepest tunnel in wa2l.
        for(var k1=0;k1<3;k1++) 
            {
            var randomNumber2222 = Random.Range(0,world1.Length);
            if(ch2==0) 
            { 
                    if(!world1[randomNumber2222].active)
                    {
                        world1[randomNumber2222].transform.parent=ways3[wa3].transform;
                        world1[randomNumber2222].transform.localPosition=new Vector3(forkspoints[3].x,forkspoints[3].y-k1*60,forkspoints[3].z);
                        world1[randomNumber2222].transform.eulerAngles = new Vector3(0,Random.Range(1,359),0);
                        world1[randomNumber2222].SetActiveRecursively( true ) ;
                        world1[randomNumber2222].BroadcastMessage("Re");
                        world1[randomNumber2222].BroadcastMessage("Flvl",1,SendMessageOptions.DontRequireReceiver);
                        
                        world1[randomNumber2222].transform.parent=null;
                        wa2l=world1[randomNumber2222].transform.position;
                    }  
                    else  k1--;
            }  
            
            if(ch2==1) 
            { 
                    if(!world2[randomNumber2222].active)
                    {
                        world2[randomNumber2222].transform.parent=ways3[wa3].transform;
                        world2[randomNumber2222].transform.localPosition=new Vector3(forkspoints[3].x,forkspoints[3].y-k1*60,forkspoints[3].z);
                        world2[randomNumber2222].transform.eulerAngles = new Vector3(0,Random.Range(1,5)*90,0);
                        world2[randomNumber2222].SetActiveRecursively( true ) ;
                        world2[randomNumber2222].BroadcastMessage("Re");
                        world2[randomNumber2222].BroadcastMessage("Flvl",2,SendMessageOptions.DontRequireReceiver);
                        world2[randomNumber2222].transform.parent=null;
                        wa2l=world2[randomNumber2222].transform.position;
                    }  
                    else  k1--;
            }
            
            if(ch2==2) 
            { 
                    if(!world3[randomNumber2222].active)
                    {
                        world3[randomNumber2222].transform.parent=ways3[wa3].transform;
                        world3[randomNumber2222].transform.localPosition=new Vector3(forkspoints[3].x,forkspoints[3].y-k1*60,forkspoints[3].z);
                        world3[randomNumber2222].transform.eulerAngles = new Vector3(0,Random.Range(1,6)*72,180);
                        world3[randomNumber2222].SetActiveRecursively( true ) ;
                        world3[randomNumber2222].BroadcastMessage("Re");
                        world3[randomNumber2222].BroadcastMessage("Flvl",3,SendMessageOptions.DontRequireReceiver);
                        world3[randomNumber2222].transform.parent=null;
                        wa2l=world3[randomNumber2222].transform.position;
                    }  
                    else  k1--;
             }
             
             
            }
            
            
        // Third branch, starting at forkspoints[4]; it records its deepest tunnel in wa3l.
        for(var k2=0;k2<3;k2++) 
            {
            var randomNumber2223 = Random.Range(0,world1.Length);
            if(ch3==0) 
            { 
                    if(!world1[randomNumber2223].active)
                    {
                        world1[randomNumber2223].transform.parent=ways3[wa3].transform;
                        world1[randomNumber2223].transform.localPosition=new Vector3(forkspoints[4].x,forkspoints[4].y-k2*60,forkspoints[4].z);
                        world1[randomNumber2223].transform.eulerAngles = new Vector3(0,Random.Range(1,359),0);
                        world1[randomNumber2223].SetActiveRecursively( true ) ;
                        world1[randomNumber2223].BroadcastMessage("Re");
                        world1[randomNumber2223].BroadcastMessage("Flvl",1,SendMessageOptions.DontRequireReceiver);
                        world1[randomNumber2223].transform.parent=null;
                        wa3l=world1[randomNumber2223].transform.position;
                    }  
                    else  k2--;
            }  
            
            if(ch3==1) 
            { 
                    if(!world2[randomNumber2223].active)
                    {
                        world2[randomNumber2223].transform.parent=ways3[wa3].transform;
                        world2[randomNumber2223].transform.localPosition=new Vector3(forkspoints[4].x,forkspoints[4].y-k2*60,forkspoints[4].z);
                        world2[randomNumber2223].transform.eulerAngles = new Vector3(0,Random.Range(1,5)*90,0);
                        world2[randomNumber2223].SetActiveRecursively( true ) ;
                        world2[randomNumber2223].BroadcastMessage("Re");
                        world2[randomNumber2223].BroadcastMessage("Flvl",2,SendMessageOptions.DontRequireReceiver);
                        world2[randomNumber2223].transform.parent=null;
                        wa3l=world2[randomNumber2223].transform.position;
                    }  
                    else  k2--;
            }
            
            if(ch3==2) 
            { 
                    if(!world3[randomNumber2223].active)
                    {
                        world3[randomNumber2223].transform.parent=ways3[wa3].transform;
                        world3[randomNumber2223].transform.localPosition=new Vector3(forkspoints[4].x,forkspoints[4].y-k2*60,forkspoints[4].z);
                        world3[randomNumber2223].transform.eulerAngles = new Vector3(0,Random.Range(1,6)*72,180);
                        world3[randomNumber2223].SetActiveRecursively( true ) ;
                        world3[randomNumber2223].BroadcastMessage("Re");
                        world3[randomNumber2223].BroadcastMessage("Flvl",3,SendMessageOptions.DontRequireReceiver);
                        world3[randomNumber2223].transform.parent=null;
                        wa3l=world3[randomNumber2223].transform.position;
                    }  
                    else  k2--;
             }
            
            }
            
    }
    
// The only yield, reached after every placement, so the coroutine ends on the next frame.
yield return null;

    

}

/// <summary>
/// Lays the opening run under the start height: up to startingtunnelsnumber big pieces followed by
/// exactly one smaller piece.
/// </summary>
public void Fatstart()
{
    for(var i=0;i<startingtunnelsnumber;i++)
    {
            var randomNumber1 = Random.Range(0,big.Length);
            // A repeated index finds its slot already active and is skipped. With 5 draws, two
            // that hit the same slot leave only 4 big pieces.
            if(!big[randomNumber1].active)
            {
                big[randomNumber1].transform.position=new Vector3(choX,lastOne,choZ);
                big[randomNumber1].transform.eulerAngles = new Vector3(0,Random.Range(1,359),0);
                big[randomNumber1].SetActiveRecursively( true ) ; 
                big[randomNumber1].BroadcastMessage("Re");
                lastOne-=60;  
            }
    }
    
    // The smaller piece is placed without an active check. Starting from -140 with 5 big pieces
    // placed, it lands at -440 and leaves lastOne at -500.
    var randomNumber20 = Random.Range(0,smaller.Length);
    smaller[randomNumber20].transform.position=new Vector3(choX,lastOne,choZ);
    smaller[randomNumber20].transform.eulerAngles = new Vector3(0,Random.Range(1,359),0);
    smaller[randomNumber20].SetActiveRecursively( true ) ; 
    smaller[randomNumber20].BroadcastMessage("Re"); 
    lastOne-=60;  

}

public void test()
{
    for(var i=0;i<8;i++)
    {
    // Creates eight new copies of testtunnel instead of using the pools, at x and z 0 and 60 units
    // apart from the current lastOne downward.
    var Mesh1 = Instantiate(testtunnel, new Vector3( 0, lastOne, 0) , Quaternion.identity) ;
            lastOne-=60;  
    
    }

}

public void Main () {
    // Update reads target's position every frame, so target must be set before the first Update
    // runs.
    target = GameObject.Find("man");
}
}
