/*
 * Describes one robot model for the RobotCalc base calculator. The constructor runs the base
 * constructor, then writes a fixed label and constant axis, torque, acceleration and wrist values
 * into the inherited _rbInfo and RbtDa members. The only computation is one degree-to-radian
 * conversion, so changing the model means editing these literals.
 */
using RobotCalc;
using System;

namespace SELVATEC
{
	public class SELVATEC6640_210_255_Robot : RobotCalc.RobotCalc
	{
		/// <summary>
		/// These assignments run after base() returns, so each one replaces whatever the base
		/// constructor left in that field.
		/// </summary>
		public SELVATEC6640_210_255_Robot() : base()
		{
			_rbInfo = "SELVATEC6640-210/2.55";

			// ************************************
			// *** AXIS 5 - TILT DATA
			// ***

			RbtDa.L_tilthus = 0.200000;

			RbtDa.T5a_stat = 1268.28585;

			RbtDa.T6b_stat = 550.9296;

			RbtDa.T6c_stat = 627.4476;

			RbtDa.Acc5a = 8.0;

			RbtDa.Acc6b = 8.0;

			RbtDa.Acc6c = 11.0;

			RbtDa.phi5 = 45.0;

			RbtDa.J0_xy = 15.0;

			RbtDa.J0_z = 15.0;

			RbtDa.T5a_acc = 1702.54116501794;

			RbtDa.T6b_acc = 638.958696116392;

			RbtDa.T6c_acc = 839.440132799225;

			RbtDa.phi3 = 17.0;

			RbtDa.L3 = 1.15105252463232;

			RbtDa.T3_arm = 1329.00600911079;

			RbtDa.T3_arm_limit = 0.0;
			// Inactivated

			RbtDa.T3_max = 5044.18810769273;


			// *****************************************************
			// *** AXIS 2 - ARM TORQUE DATA
			// ***

			RbtDa.L_uarm = 1.075;

			RbtDa.phi2a = 27;

			RbtDa.T2a_damp = -2492.92569725118;

			RbtDa.T2a_arm = 3427.30375100164;

			RbtDa.T2a_arm_limit = 0.0;
			// Inactivated

			RbtDa.T2a_max = 5825.49596261541;


			RbtDa.phi2b = -65.0;
			// negative

			RbtDa.T2b_damp = 7441.70132632236;

			RbtDa.T2b_arm = -3008.87218108196;

			RbtDa.T2b_arm_limit = 0.0;
			// Inactivated

			RbtDa.T2b_max = 6047.93803356952;


			// Equals T2b_max, the larger of the two arm torque maxima (6047.94 against T2a_max at
			// 5825.50).
			RbtDa.T2_max = 6047.93803356952;


			// *****************************************************
			// *** WRIST DATA

			// Main axis movement limits
			RbtDa.J5_max = 250.0;
			RbtDa.J6_max = 185.0;

			RbtDa.THW_max = 245.0;
			RbtDa.THW_min = 30.0;

			RbtDa.wrist_THW_max_0 = 0.0;

			RbtDa.wrist_THW_max_5 = 0.0;

			RbtDa.wrist_THW_max_20 = 0.0;

			// Wrist min angle
			RbtDa.wrist_phi_min = 1.0 * Math.PI / 180.0;

			RbtDa.wrist_Mmax_tilt = 286.0;

			// Holds the same value as T6b_stat, just as wrist_T5_tilt matches T5a_stat and the two
			// wrist_Tacc values match T5a_acc and T6b_acc. Changing one of these does not change
			// its twin.
			RbtDa.wrist_T6_tilt = 550.9296;

			RbtDa.wrist_T5_tilt = 1268.28585;

			RbtDa.wrist_T3_tilt = 3715.18209858194;

			RbtDa.wrist_T2a_tilt = 4891.11790886495;

			RbtDa.wrist_T2b_tilt = 1615.10888832912;

			RbtDa.wrist_Mcent_max = 1141.457265;

			RbtDa.wrist_Tacc5_tilt = 1702.54116501794;

			RbtDa.wrist_Tacc6_tilt = 638.958696116392;

			// Axis 6 wrist max-Reach
			RbtDa.wrist_reach = 2.55;

			RbtDa.wrist_hast_ax1 = 100.0;

			RbtDa.wrist_hast_procent = 1.0;

			RbtDa.wrist_Jlimit_5 = 275.0;

			RbtDa.wrist_Jlimit_6 = 250.0;

			RbtDa.wrist_acc5_tilt = 2.42;

			RbtDa.wrist_acc6_tilt = 2.00;

			// Repeats phi2a and phi2b unconverted, unlike wrist_phi_min, which is stored as
			// 1·π/180 ≈ 0.01745.
			RbtDa.wrist_phi2a = 27.0;

			RbtDa.wrist_phi2b = -65.0;

			RbtDa.wrist_L3_2b = 1.15558359111935;


			// Holds the same value as T5a_stat and wrist_T5_tilt.
			RbtDa.T4_stat = 1268.28585;
		}
	}
}
