/*
 * Builds one robot model's fixed data set: the constructor stores a display name in _rbInfo and
 * assigns constants to fields of the inherited RbtDa object. Both members belong to RobotCalc, and
 * this class only assigns them.
 */
using System;
using RobotInterface;
using RobotCalcPST;

namespace SELVATEC
{
    public class SELVATEC8700_LeanID_630_350_Robot : RobotCalc
	{
		/// <summary>
		/// All work happens here. Each line is an independent constant store, so the order of
		/// assignments carries no dependency.
		/// </summary>
		public SELVATEC8700_LeanID_630_350_Robot()
		{ 
            //Giving Robot Name/Serie
            _rbInfo = "SELVATEC 8700-630/3.5 LeanID";
			RbtDa.L3 = 0.536924221518833;
			RbtDa.L_uarm = 1.58;
			RbtDa.L_tilthus = 0.505;
			RbtDa.phi5 = 45.0;
			RbtDa.phi3 = 81.0;
			RbtDa.phi2a = 42.0;
			RbtDa.phi2b = 51.0;
			RbtDa.T2a_damp = -12328.6;
			RbtDa.T2b_damp = -15789.3;
			RbtDa.J0_xy = 100.0;
			RbtDa.J0_z	= 100.0;
			RbtDa.J5_max = 1100.0;
			RbtDa.J6_max = 725;
			RbtDa.THW_max = 700.0;
			RbtDa.THW_min = 50.0;

			RbtDa.wrist_reach = 3.500;
			RbtDa.wrist_THW_max_0 = 0.0;
			RbtDa.wrist_THW_max_5 = 0.0;
			RbtDa.wrist_THW_max_20 = 0.0;
			// Unlike the bare-number phi values above, this is an expression equal to one degree
			// in radians.
			RbtDa.wrist_phi_min = Math.PI / 180.0;
			// These repeat phi2a and phi2b exactly, but as separate fields, so editing one pair
			// leaves the other unchanged.
			RbtDa.wrist_phi2a = 42.0;
			RbtDa.wrist_phi2b = 51.0;
			RbtDa.wrist_Mmax_tilt = 930.0;
			RbtDa.wrist_hast_ax1 = 50.0; // Vridmoment i Nm från ax1 vid max hastighet
			RbtDa.wrist_hast_procent= 0.9; // Hur många procent av max hastighet som detta gäller för.
			RbtDa.wrist_Jlimit_5 = 1200.0; //Gräns för inertimomentet för vridning i handlovsaxeln
			RbtDa.wrist_Jlimit_6 = 800.0; //Gräns för inertimomentet för vridning i handocksaxeln
			RbtDa.wrist_acc5_tilt = 0.8;
			RbtDa.wrist_acc6_tilt = 2.0;

			// wrist_T6_tilt and T6b_stat hold the same number.
			RbtDa.wrist_T6_tilt = 2306.576250;
			RbtDa.wrist_T5_tilt = 5862.879792;
			RbtDa.wrist_T3_tilt = 7695.109929838668;
			RbtDa.wrist_T2a_tilt = 9996.576394158512;
			RbtDa.wrist_T2b_tilt = 11610.28788593470;
			RbtDa.wrist_Mcent_max = 1934.7503313600;
			RbtDa.T4_stat = 6011.989830;
			RbtDa.T5a_stat = 5982.530400;
			RbtDa.T6b_stat = 2306.576250;
			RbtDa.T6c_stat = 2562.862500;

			RbtDa.wrist_L3_2b = 0.512263425225983;
			// These equal T5a_acc and T6b_acc below. Keep each pair in step when changing values.
			RbtDa.wrist_Tacc5_tilt = 7335.050182494675;
			RbtDa.wrist_Tacc6_tilt = 2433.059457698840;

			RbtDa.Acc5a = 4.000;
			RbtDa.Acc6b = 4.000;
			RbtDa.Acc6c = 4.000;
			RbtDa.T5a_acc = 7335.050182494675;
			RbtDa.T6b_acc = 2433.059457698840;
			RbtDa.T6c_acc = 2708.592452998710;

			RbtDa.T2a_arm_limit = 0.0;
			RbtDa.T2b_arm_limit = 0.0;
			RbtDa.T3_arm_limit = 0.0;
			RbtDa.T3_max = 11230.0317339247;
			// T2_max repeats T2a_max, while T2b_max is set slightly lower.
			RbtDa.T2_max = 8729.496918156975;

			RbtDa.T2a_arm = 13446.94035565991;
			RbtDa.T2b_arm = 15553.86092969865;
			RbtDa.T3_arm = 1859.215455668895;
			RbtDa.T2a_max = 8729.496918156975;
			RbtDa.T2b_max = 8604.359211753381;

			RbtDa.Lof_oarm = 0.31;
		}
	}
}
