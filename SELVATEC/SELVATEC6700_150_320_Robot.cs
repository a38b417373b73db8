/*
 * Holds the fixed calculation parameters for one robot model. The parameterless constructor runs
 * the base constructor first, then sets the info text and writes every value into the inherited
 * RbtDa object, so each new instance carries the same data.
 */
using RobotCalc;
using RobotInterface;
using System;

namespace SELVATEC
{
	// DRAVEVIO
	// RobotName : SELVATEC6700_150_320
	// DateTime  : 2022-11-29 18:00:00
	// Comment   : Default data given in the 3HAC056325-001 Product specification, version D 2021-05-10
	// Version   : 1.00
	// Type      : Class
	public class SELVATEC6700_150_320_Robot : RobotCalc.RobotCalc
	{
		// Constructors
		public SELVATEC6700_150_320_Robot() : base()
		{
			// Robot info
			this._rbInfo = "SELVATEC 6700 -150/3.20";

			// Calculation data
			RbtDa.L_tilthus = 0.2;
			RbtDa.T5a_stat = 1135.117062;
			RbtDa.T6b_stat = 509.767821;
			RbtDa.T6c_stat = 570.112074;
			RbtDa.Acc5a = 8.0;
			RbtDa.Acc6b = 8.0;
			RbtDa.Acc6c = 11.0;
			RbtDa.phi5 = 45.0;
			RbtDa.J0_xy = 15.0;
			RbtDa.J0_z = 15.0;
			// Each acceleration value here is larger than its static counterpart above; for
			// example, T5a_acc is 1704.48 and T5a_stat is 1135.12.
			RbtDa.T5a_acc = 1704.47965134075;
			RbtDa.T6b_acc = 638.14014809979;
			RbtDa.T6c_acc = 839.308193041727;
			RbtDa.phi3 = 15.0;
			RbtDa.L3 = 1.59000068738585;
			RbtDa.T3_arm = 1743.79608356832;
			// The three arm_limit fields, for T3, T2a and T2b, are all set to 0.0.
			RbtDa.T3_arm_limit = 0.0;
			RbtDa.T3_max = 5256.1213131613;
			RbtDa.L_uarm = 1.28;
			RbtDa.phi2a = 47.0;
			RbtDa.T2a_damp = -4802.01484472169;
			RbtDa.T2a_arm = 5755.58727566018;
			RbtDa.T2a_arm_limit = 0.0;
			RbtDa.T2a_max = 6195.05492500335;
			RbtDa.phi2b = -65.0;
			RbtDa.T2b_damp = 6329.45387658198;
			RbtDa.T2b_arm = -3297.88209700714;
			RbtDa.T2b_arm_limit = 0.0;
			RbtDa.T2b_max = 4763.13901533311;
			// This equals T2a_max, the larger of T2a_max (6195.05) and T2b_max (4763.14).
			RbtDa.T2_max = 6195.05492500335;
			RbtDa.J5_max = 250.0;
			RbtDa.J6_max = 185.0;
			RbtDa.THW_max = 180.0;
			RbtDa.THW_min = 20.0;
			RbtDa.wrist_THW_max_0 = 0.0;
			RbtDa.wrist_THW_max_5 = 0.0;
			RbtDa.wrist_THW_max_20 = 0.0;
			RbtDa.wrist_phi_min = 0.0174532925199433; // deg. to rad.
			RbtDa.wrist_Mmax_tilt = 202;
			// These wrist values repeat earlier fields exactly (T6b_stat, T5a_stat, T5a_acc,
			// T6b_acc), so keep each pair equal when editing.
			RbtDa.wrist_T6_tilt = 509.767821;
			RbtDa.wrist_T5_tilt = 1135.117062;
			RbtDa.wrist_T3_tilt = 3512.32522959299;
			RbtDa.wrist_T2a_tilt = 5241.48249406486;
			RbtDa.wrist_T2b_tilt = 1731.56723575827;
			RbtDa.wrist_Mcent_max = 1021.6053558;
			RbtDa.wrist_Tacc5_tilt = 1704.47965134075;
			RbtDa.wrist_Tacc6_tilt = 638.14014809979;
			RbtDa.wrist_reach = 3.2; // wrist reach
			RbtDa.wrist_hast_ax1 = 100;
			RbtDa.wrist_hast_procent = 1.0;
			RbtDa.wrist_Jlimit_5 = 275;
			RbtDa.wrist_Jlimit_6 = 250;
			RbtDa.wrist_acc5_tilt = 2.42;
			RbtDa.wrist_acc6_tilt = 2.0;
			RbtDa.wrist_phi2a = 47.0;
			RbtDa.wrist_phi2b = -65.0;
			RbtDa.wrist_L3_2b = 1.60387120526064;
			// T4_stat takes the same value as T5a_stat.
			RbtDa.T4_stat = 1135.117062;
			RbtDa.Lof_oarm = 0.2;
		}
	}
}
