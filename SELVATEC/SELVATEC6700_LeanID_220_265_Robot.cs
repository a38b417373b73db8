using System;
using RobotInterface;
using RobotCalc;
// Creation date: 2004-09-13 08:59

namespace SELVATEC
{
   public class SELVATEC6700_LeanID_220_265_Robot: RobotCalc.RobotCalc
   {
      public SELVATEC6700_LeanID_220_265_Robot()
      {
         _rbInfo = "SELVATEC 6700 -220/2.65 LeanID";

         // --- Geometric data for manipulator ---
         RbtDa.L_tilthus  =  0.35;
      
         // --- Acceleration ---
         RbtDa.T5a_stat  = 1413.0;
         // T5a_stat and T6b_stat are repeated as wrist_T5_tilt and wrist_T6_tilt, so keep both
         // pairs equal.
         RbtDa.T6b_stat  = 546.36;
         RbtDa.T6c_stat  = 628.0;
         RbtDa.Acc5a = 25.0;
         RbtDa.Acc6b = 8.0;
         RbtDa.Acc6c = 11.0;
         RbtDa.phi5  = 45.0;

         RbtDa.J0_xy = 15.0;
         RbtDa.J0_z  = 15.0;
         // These acceleration torques are repeated as wrist_Tacc5_tilt and wrist_Tacc6_tilt
         // further down, so keep both pairs equal.
         RbtDa.T5a_acc = 4033.95856823037;
         RbtDa.T6b_acc = 633.589948373113;
         RbtDa.T6c_acc = 840.237249601855;

         // --- Torque supported by lower Arm ---
         RbtDa.phi3 =   14.0; // deg
         RbtDa.L3   =    1.1957590754413;
         RbtDa.T3_arm =     1355.51803669964; //Nm
         RbtDa.T3_arm_limit   = 0;
         RbtDa.T3_max =     5454.3511841815;//Nm

         // --- Torque supported by Upper Arm ---
         RbtDa.L_uarm = 1.135; 

        // min  phi2 = 39.0
         RbtDa.phi2a  = 39.0;// deg 


         // The damping torque has the opposite sign to T2a_arm here, and likewise for T2b.
         RbtDa.T2a_damp =   -4010.33210990464; //Nm
         RbtDa.T2a_arm  =    4324.60951063098; //Nm
         RbtDa.T2a_arm_limit =    0; // To get damping away from limit
         RbtDa.T2a_max  =    6151.60561120182; //Nm

         // maxphi2 = -65 
         RbtDa.phi2b = -65.0; 

         RbtDa.T2b_damp =     6329.45387658198; //Nm
         RbtDa.T2b_arm =   -3009.24514449094; //Nm
         RbtDa.T2b_arm_limit =  0; // To get damping away from limit
         RbtDa.T2b_max =  5100.95266933083; //Nm

         // This must equal the larger of T2a_max and T2b_max (6151.6 > 5101.0), so update it
         // whenever either of those changes.
         RbtDa.T2_max =    6151.60561120182; //Nm

         RbtDa.J5_max = 250.0;
         RbtDa.J6_max = 185.0;
         RbtDa.THW_max = 235.0;
         RbtDa.THW_min = 20.0;

         // --- HW to handle ---
         RbtDa.wrist_THW_max_0  = 0;
         RbtDa.wrist_THW_max_5  = 0;
         RbtDa.wrist_THW_max_20 = 0;

         // Unlike the phi angles above, which are in degrees, this minimum angle is in radians: 1
         // degree = 0.01745 rad.
         RbtDa.wrist_phi_min = 1.0 / 180.0 * Math.PI;

  
         // --- Mass moment of inertia ---
         RbtDa.wrist_Mmax_tilt = 282.0;

         // --- Torque on wrist ---
         RbtDa.wrist_T6_tilt =     546.36; //Nm (without load and px=0.05)
         RbtDa.wrist_T5_tilt =    1413.00; //Nm (without load)
         RbtDa.wrist_T3_tilt =    4098.83314748187;//Nm (without load)
         RbtDa.wrist_T2a_tilt =    5815.72259927366; //Nm (without load)
         RbtDa.wrist_T2b_tilt =    1780.74393723979; //Nm (without load)
         RbtDa.wrist_Mcent_max =     1271.7; //Nm (with load)... at center of HW
         RbtDa.wrist_Tacc5_tilt =  4033.95856823037; //Nm (without load)...full decleration
         RbtDa.wrist_Tacc6_tilt =  633.589948373113;  //Nm (without load)...full decleration
         // --- HW data ---
         RbtDa.wrist_reach = 2.65;
         RbtDa.wrist_hast_ax1 = 100.0;
         RbtDa.wrist_hast_procent = 1.00;
         // These are percentages, so 275 means 2.75 times.
         RbtDa.wrist_Jlimit_5 = 275; //%
         RbtDa.wrist_Jlimit_6 = 250; //%

         RbtDa.wrist_acc5_tilt = 2.42;
         RbtDa.wrist_acc6_tilt = 2.0;
         // These must match phi2a and phi2b, the upper arm limit positions used for the T2a and
         // T2b torques.
         RbtDa.wrist_phi2a =    39.0;  // position of upper arm
         RbtDa.wrist_phi2b =   -65.0;  // position of upper arm
         RbtDa.wrist_L3_2b =    1.19543137904302;  // position of lower arm

         RbtDa.T4_stat = 1432.62;

         RbtDa.Lof_oarm = 0.200;

      }
   }
}
