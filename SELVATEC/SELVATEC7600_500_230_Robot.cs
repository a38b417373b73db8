using RobotCalc;
using System.Linq; 

namespace SELVATEC
{
    /// <summary>
    /// Fixed data for the SELVATEC7600-500/2.3 model; the shared RobotCalc checks a tool and its load
    /// against these values.
    /// </summary>
    public class SELVATEC7600_500_230_Robot : RobotCalc.RobotCalc 
    {
        public SELVATEC7600_500_230_Robot():base()
        {
			_rbInfo = "SELVATEC7600-500/2.3";
			RbtDa.L_tilthus  =  0.250; // Distance from tilt axis to robot base [m]

			//parameter for check stress on robot:
			RbtDa.T4_stat  =  2990.088 ; // torque in tilt axis (upper arm) [Nm] Landing ArrowHead = 60 kg /2 , Acc = 9.82 m/s2
			RbtDa.T5a_stat  =  2990.088 ; // torque in tilt axis (Wrist) [Nm] Landing ArrowHead = 60 kg /2 , Acc = 9.82 m/s2
			RbtDa.T6b_stat  =  1177.2 ; // Take from T6 data
			RbtDa.T6c_stat  =  1353.78 ; // Take from T6 data	

			RbtDa.Acc5a = 6;
			RbtDa.Acc6b = 6;
			RbtDa.Acc6c = 8;
			RbtDa.phi5 = 45;
			RbtDa.J0_xy = 35;
			RbtDa.J0_z = 35;

			RbtDa.T5a_acc  =  3717.86 ;
			RbtDa.T6b_acc  =  1258.41 ;
			RbtDa.T6c_acc  =  1618.15 ;

			RbtDa.phi3  =  16 ;       // slope of the lowe arm [Degr.]
			RbtDa.L3  =  0.82 ;  // Distance from lower arm axis to tool frame [m]
			RbtDa.T3_arm  =  1542.82 ;  // Torque in arm axle 
			RbtDa.T3_arm_limit  =  242.7 ;  // Torque in arm axle valid to jointlimit 
			RbtDa.T3_max  =  8800.91 ;  // max of T3-arm / T3-arm-limit

			RbtDa.L_uarm  =  1.075 ; // distance for upper arm axle and center of lower arm axle [m]
			RbtDa.phi2a  =  44 ;  // angle from horizontal at outstretched arm and upper arm axle to center dist L_uarm[Degr.]
			// Damping torques have opposite signs for the two arm positions, -7364 at phi2a 44 and
			// 9916.3 at phi2b -60.
			RbtDa.T2a_damp = -7364 ;

			RbtDa.T2a_arm  =  6668.1 ;
			RbtDa.T2a_arm_limit  =  609.0 ;
			RbtDa.T2a_max  =  10591.32 ; // max of T2a-arm / T2a-arm-limit
            
			RbtDa.phi2b  = -60 ;  // angle from horizontal at outstretched arm and upper arm axle to center dist L_uarm[Degr.]
			RbtDa.T2b_damp  =  9916.3 ;

			RbtDa.T2b_arm  = -5078.68 ;
			// Zero limit torque for the 2b case, unlike T3_arm_limit and T2a_arm_limit.
			RbtDa.T2b_arm_limit  =  0 ;
			RbtDa.T2b_max  =  7337.3 ; // max of T2b-arm / T2b-arm-limit

			// Equals T2a_max (10591.32), the larger of T2a_max and T2b_max (7337.3).
			RbtDa.T2_max  =  10591.32 ;

			RbtDa.J5_max  =  500 ; // 500 Deg/s
			RbtDa.J6_max  =  315 ; // max Deg/s with load on; tot.load 335 or 650 Kg, J6=363 Deg/s
			RbtDa.THW_max  =  540 ;  // Maximum torque in tilt axis [Nm]
			// Keeps the lower bound for tilt torque so the checked range is 50 to 540 Nm.
			RbtDa.THW_min  =  50.0 ;  //Minimum torque in tilt axis. Must be more than 50 Nm to avoid vibrations at high speed. [Nm]

			// All three wrist THW limits are zero for this model.
			RbtDa.wrist_THW_max_0 = 0.0;
			RbtDa.wrist_THW_max_5 = 0.0;
			RbtDa.wrist_THW_max_20 = 0.0;
			// About one degree expressed in radians (0.01745).
			RbtDa.wrist_phi_min = 0.01745;
			RbtDa.wrist_Mmax_tilt = 665;
			RbtDa.wrist_T6_tilt = 1177.2;
			RbtDa.wrist_T5_tilt = 2990.088;
			RbtDa.wrist_T3_tilt = 7258.09;
			RbtDa.wrist_T2a_tilt = 11287.22;
			RbtDa.wrist_T2b_tilt = 2624.66;
			RbtDa.wrist_Mcent_max = 1794.05;
			// Same values as T5a_acc and T6b_acc, given to six decimals here.
			RbtDa.wrist_Tacc5_tilt = 3717.857101;
			RbtDa.wrist_Tacc6_tilt = 1258.406103;
			RbtDa.wrist_reach = 2.3;
			RbtDa.wrist_hast_ax1 = 75.0;
			RbtDa.wrist_hast_procent = 1.0;
			RbtDa.wrist_Jlimit_5 = 550;
			RbtDa.wrist_Jlimit_6 = 500;
			RbtDa.wrist_acc5_tilt = 1.95;
			RbtDa.wrist_acc6_tilt = 2.0;
			RbtDa.wrist_phi2a = 44;
			RbtDa.wrist_phi2b = -60.0;
			RbtDa.wrist_L3_2b = 0.806;

		}

	}

 
}
