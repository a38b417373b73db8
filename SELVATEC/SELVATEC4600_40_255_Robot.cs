/*
 * Sets the fixed limit table for one robot model. The base RobotCalc constructor runs first, then
 * the body writes a model label and assigns every RbtDa figure in turn.
 */
using System;
using RobotInterface;
using RobotCalc;

namespace SELVATEC
{
	/// <summary>
	/// Fixed limit figures for the SELVATEC4600-40/2.55 model; the inherited RobotCalc checks a planned
	/// tool and payload against the RbtDa values set here.
	/// </summary>
	public class SELVATEC4600_40_255_Robot:RobotCalc.RobotCalc

	{
		/// <summary>
		/// Because base() runs before this body, any value it places in RbtDa is overwritten by the
		/// assignments below.
		/// </summary>
		public SELVATEC4600_40_255_Robot():base()
		{
			_rbInfo="SELVATEC4600-40/2.55";

			RbtDa.L_tilthus	 = 0.135;
			RbtDa.T4_stat 	 = 131.454;
			RbtDa.T5a_stat 	 = 131.454;
			RbtDa.T6b_stat 	 = 68.67;
			RbtDa.T6c_stat 	 = 68.67;
			RbtDa.Acc5a 	 = 15;
			RbtDa.Acc6b 	 = 15;
			RbtDa.Acc6c 	 = 15;
			RbtDa.phi5	 	 = 45;
			RbtDa.J0_xy		 = 2.5;
			RbtDa.J0_z		 = 2.5;
			// These accelerated torques equal wrist_Tacc5_tilt and wrist_Tacc6_tilt further down,
			// so a change to one should be matched in the other.
			RbtDa.T5a_acc 	 = 197.787014814096;
			RbtDa.T6b_acc 	 = 104.43202266408;
			RbtDa.T6c_acc 	 = 104.43202266408;
			RbtDa.phi3	 	 = 17;
			RbtDa.L3		 = 1.26567208839953;
			RbtDa.T3_arm	 = 494.106441852764;
			RbtDa.T3_arm_limit	 = 0;
			RbtDa.T3_max		 = 1160.52720460672;
			RbtDa.L_uarm	 = 1.095;
			RbtDa.phi2a	 	 = 90;
			RbtDa.T2a_damp	 = 0;
			RbtDa.T2a_arm	 = 2311.90807465276;
			RbtDa.T2a_arm_limit	 = 0;
			RbtDa.T2a_max	 = 3569.13608740672;
			// The 2b figures mirror the 2a ones exactly, and T2_max repeats the same maximum.
			RbtDa.phi2b	 	 = 90;
			RbtDa.T2b_damp	 = 0;
			RbtDa.T2b_arm	 = 2311.90807465276;
			RbtDa.T2b_arm_limit	 = 0;
			RbtDa.T2b_max	 = 3569.13608740672;
			RbtDa.T2_max	 = 3569.13608740672;
			RbtDa.J5_max	 = 20;
			RbtDa.J6_max	 = 15;
			RbtDa.THW_max	 = 50;
			RbtDa.THW_min	 = 5;
			RbtDa.wrist_THW_max_0	 = 0;
			RbtDa.wrist_THW_max_5	 = 0;
			RbtDa.wrist_THW_max_20	 = 0;
			// 2π/360 is one degree in radians, about 0.01745.
			RbtDa.wrist_phi_min	 = (2*Math.PI)/360.0;
			RbtDa.wrist_Mmax_tilt	 = 50.6;
			RbtDa.wrist_T6_tilt	 = 68.67;
			RbtDa.wrist_T5_tilt	 = 131.454;
			RbtDa.wrist_T3_tilt	 = 666.420762753952;
			RbtDa.wrist_T2a_tilt	 = 1310.11709912835;
			RbtDa.wrist_T2b_tilt	 = 1310.11709912835;
			RbtDa.wrist_Mcent_max	 = 138.0267;
			RbtDa.wrist_Tacc5_tilt = 197.787014814096;
			RbtDa.wrist_Tacc6_tilt = 104.43202266408;
			RbtDa.wrist_reach	 = 2.55;
			RbtDa.wrist_hast_ax1	 = 175;
			RbtDa.wrist_hast_procent	 = 0.580000000000000;
			RbtDa.wrist_Jlimit_5	 = 20;
			RbtDa.wrist_Jlimit_6	 = 15;
			RbtDa.wrist_acc5_tilt = 2;
			RbtDa.wrist_acc6_tilt = 2;
			RbtDa.wrist_phi2a	 = 90;
			RbtDa.wrist_phi2b	 = 90;
			// This equals L3 above.
			RbtDa.wrist_L3_2b	 = 1.26567208839953;
			RbtDa.Lof_oarm	 = 0.175;
		}
    }
}
