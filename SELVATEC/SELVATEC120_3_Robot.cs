using RobotInterface;
using RobotCalc;

namespace SELVATEC
{
	/// <summary>
	/// Contains all the robot specific parameters for a SELVATEC 120-3 robot and methods to calculate
	/// if a required torque is within range
	/// </summary>
	
	public class SELVATEC120_3_Robot : RobotCalc.RobotCalc
	{
		/// <summary>
		/// Fills the shared limit fields of RbtDa in the base calculator; every value here is a
		/// fixed constant, so any change alters the load check for this model.
		/// </summary>
		public SELVATEC120_3_Robot()
		{
			this._rbInfo = "SELVATEC120-3/0.6";

			#region robot global variables
			// Common variables:
			RbtDa.L_tilthus             =     0.072; // Length of the tilt hub(shortest from center to center)
			RbtDa.T5a_stat              =  4.76766;	// Max.allowed static torque on joint 5 arm 
			RbtDa.T6b_stat              =  1.986525;	// Max.allowed static torque on joint 6 motor 
			RbtDa.T6c_stat              =  2.20725;	// Max.allowed static torque on joint 6 gearbox
		    
			RbtDa.Acc5a                 = 35.0;
			RbtDa.Acc6b                 = 100.0;
			RbtDa.Acc6c                 = 100.0;
			
			RbtDa.phi5                  = 45.0;
			RbtDa.J0_xy                 = 0.012;
			RbtDa.J0_z                  = 0.012;
			RbtDa.T5a_acc               =  6.54686471639186;	// Max.allowed acceleration torque
			RbtDa.T6b_acc               =  3.97156029849661;	// Max.allowed acceleration torque
			RbtDa.T6c_acc               =  4.44826144277401;	// Max.allowed acceleration torque
	
			// Arm:
			RbtDa.phi3                  = 18.0;
			RbtDa.L3                    =  0.308850257527383;	// Length L3
			RbtDa.T3_arm                = 10.8103764456209;		// Max.allowed arm torque
			// A zero here sits beside nonzero T3_arm and T3_max, so the base calculator decides
			// whether zero means no extra limit.
			RbtDa.T3_arm_limit          =  0.0;				// Max.allowed arm torque due to MultiMove max.acceleration
			RbtDa.T3_max                = 25.7018844092407;		// Max.alowed arm torque
		    
			RbtDa.L_uarm                = 0.27;
			RbtDa.phi2a                 = 90.0;
			RbtDa.T2a_damp              =         0.0;				// Max.allowed braking torque
			RbtDa.T2a_arm               = 33.6075127652909;			// Max.allowed arm torque
			// Same zero convention as T3_arm_limit; the braking torques T2a_damp and T2b_damp are
			// also zero for this model.
			RbtDa.T2a_arm_limit         =  0.0;						// Max allowed arm torque
			RbtDa.T2a_max               = 58.5640807289107;            // Max.allowed arm torque

			// The second joint 2 case repeats the phi2a values exactly; keep the two sets in step
			// unless the model really differs.
			RbtDa.phi2b                 =  90.0;
			RbtDa.T2b_damp              =  0.0;						// Max.allowed braking torque
			RbtDa.T2b_arm               =  33.6075127652909;			// Max.allowed arm torque
			RbtDa.T2b_arm_limit         =  0.0;							// Max.allowed arm torque
			RbtDa.T2b_max               =  58.5640807289107;

			RbtDa.T2_max                = 58.5640807289107;
			RbtDa.J5_max                = 0.175;					// Max. allowed moment of inertia
			RbtDa.J6_max                = 0.085;					// Max.allowed moment of inertia
			RbtDa.THW_max               =  3.5;
			RbtDa.THW_min               =  0.5;
		    
			// Wrist
			RbtDa.wrist_THW_max_0       = 0.0;	
			RbtDa.wrist_THW_max_5       = 0.0;
			RbtDa.wrist_THW_max_20      = 0.0;
			// Kept in radians, unlike phi2a, phi3 and phi5, which are in degrees; mixing the two
			// units here would shift the tilt threshold.
			RbtDa.wrist_phi_min         =         0.0174532925199433;	// Min.allowed tilt angle ( 1.0 deg = 0.017453292519943325 rad )
			RbtDa.wrist_Mmax_tilt       =  4.2;						// Moment max.allowed for the tilted position
			// Equal to T6b_stat, so the motor limit of joint 6 does not change with tilt.
			RbtDa.wrist_T6_tilt         =  1.986525;					// Max.allowed torque on joint 6 (same with tilt)
			// Equal to T5a_stat.
			RbtDa.wrist_T5_tilt         =  4.76766;					// Max.allowed torque on joint 5 (same with tilt)
			RbtDa.wrist_T3_tilt         = 14.8915079636198;	        // Max.allowed torque on joint 3 when robot is tilted
			RbtDa.wrist_T2a_tilt        = 24.9565679636198;			// Max.allowed torque on joint 2 when robot is tilted
			RbtDa.wrist_T2b_tilt        = 24.9565679636198;
			RbtDa.wrist_Mcent_max       = 4.290894;	

			// Equal to T5a_acc; keep both in step when either changes.
			RbtDa.wrist_Tacc5_tilt      =  6.54686471639186;			// Max.acceleration torque for joint 5
			// Equal to T6b_acc, not T6c_acc.
			RbtDa.wrist_Tacc6_tilt      =  3.97156029849661;			// Max.acceleration torque for joint 6
			RbtDa.wrist_reach           =  0.58 ;					// Maximum allowed arm reach for this tool
			RbtDa.wrist_hast_ax1        = 250.0;
			RbtDa.wrist_hast_procent    =  0.69;
			// Equal to J5_max, so the tilted wrist allows the same inertia as the straight wrist.
			RbtDa.wrist_Jlimit_5        =         0.175;				// Max allowed moment of inertia for JR!,dvs this tool.
			// Equal to J6_max for the same reason.
			RbtDa.wrist_Jlimit_6        =         0.085;				// Max allowed moment of inertia for JR!,dvs this tool.
			RbtDa.wrist_acc5_tilt       =   1.0;						// Max. allowed acceleration for joint 5
			RbtDa.wrist_acc6_tilt       =   2.0;						// Max. allowed acceleration for joint 6
		    
			RbtDa.wrist_phi2a           = 90.0;
			RbtDa.wrist_phi2b           = 90.0;

			RbtDa.wrist_L3_2b           = 0.308850257527383;
			RbtDa.T4_stat               = 4.988385;	
			RbtDa.Lof_oarm              = 0.07;
			#endregion
		}
	}
}
