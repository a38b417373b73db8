/*
 * Describes one fixed robot model by subclassing RobotCalc.RobotCalc and writing constant values
 * into the inherited RbtDa data and the _rbInfo label in its constructor. The class adds no
 * methods of its own and only supplies numbers for inherited members.
 */
using System.Windows.Forms;
using RobotCalc;

namespace SELVATEC
{
	public class SELVATEC1600_7_145_Robot : RobotCalc.RobotCalc
	{

		/// <summary>
		/// The base constructor runs before this body, so each assignment below replaces any value
		/// it set for the same member.
		/// </summary>
		public SELVATEC1600_7_145_Robot()
			:base()
		{
			this._rbInfo="SELVATEC1600-7/1.45";
			this.RbtDa.L_tilthus = 0.065;
			this.RbtDa.T4_stat = 10.3005;
			// T5a_stat repeats T4_stat, and wrist_T5_tilt below uses the same 10.3005.
			this.RbtDa.T5a_stat = 10.3005;
			this.RbtDa.T6b_stat = 5.12;
			this.RbtDa.T6c_stat = 5.89;
			this.RbtDa.Acc5a = 50;
			this.RbtDa.Acc6b = 40;
			this.RbtDa.Acc6c = 40;
			this.RbtDa.phi5 = 45;
			this.RbtDa.J0_xy = 0;
			this.RbtDa.J0_z = 0;
			// wrist_Tacc5_tilt and wrist_Tacc6_tilt below hold these figures unrounded: 17.0710534
			// rounds to 17.07 and 5.917526547 to 5.92.
			this.RbtDa.T5a_acc = 17.07;
			this.RbtDa.T6b_acc = 5.92;
			this.RbtDa.T6c_acc = 7.04;

			this.RbtDa.phi3 = 0;
			this.RbtDa.L3 = 0.6;
			this.RbtDa.T3_arm = 53.67;
			this.RbtDa.T3_arm_limit = 0;
			this.RbtDa.T3_max = 115.47;

			this.RbtDa.L_uarm = 0.7;
			this.RbtDa.phi2a = 90;
			this.RbtDa.T2a_damp = 0;
			this.RbtDa.T2a_arm = 339.23;
			this.RbtDa.T2a_arm_limit = 0;
			this.RbtDa.T2a_max = 486.87;

			this.RbtDa.phi2b = 45;
			this.RbtDa.T2b_damp = 0;
			this.RbtDa.T2b_arm = 254.27;
			this.RbtDa.T2b_arm_limit = 0;
			this.RbtDa.T2b_max = 376.77;

			// T2_max equals the larger of T2a_max (486.87) and T2b_max (376.77).
			this.RbtDa.T2_max = 486.87;

			this.RbtDa.J5_max = 0.4;
			this.RbtDa.J6_max = 0.3;

			this.RbtDa.THW_max = 10;
			this.RbtDa.THW_min = 0.1;

			this.RbtDa.wrist_THW_max_0 = 0;
			this.RbtDa.wrist_THW_max_5 = 0;
			this.RbtDa.wrist_THW_max_20 = 0;

			this.RbtDa.wrist_phi_min = 0.01745;

			this.RbtDa.wrist_Mmax_tilt = 10.2;
			this.RbtDa.wrist_T6_tilt = 5.12;
			this.RbtDa.wrist_T5_tilt = 10.3005;
			this.RbtDa.wrist_T3_tilt = 67.47;
			this.RbtDa.wrist_T2a_tilt = 163.67;
			this.RbtDa.wrist_T2b_tilt = 165.25;
			this.RbtDa.wrist_Mcent_max = 10.3;
			this.RbtDa.wrist_Tacc5_tilt = 17.0710534;
			this.RbtDa.wrist_Tacc6_tilt = 5.917526547;
			this.RbtDa.wrist_reach = 1.45;
			this.RbtDa.wrist_hast_ax1 = 180;
			this.RbtDa.wrist_hast_procent = 0.75;
			this.RbtDa.wrist_Jlimit_5 = 0.5;
			this.RbtDa.wrist_Jlimit_6 = 0.4;
			this.RbtDa.wrist_acc5_tilt = 1;
			this.RbtDa.wrist_acc6_tilt = 2;
			// These repeat phi2a, phi2b and L3 from above, so changing one set without the other
			// leaves them disagreeing.
			this.RbtDa.wrist_phi2a = 90;
			this.RbtDa.wrist_phi2b = 45;
			this.RbtDa.wrist_L3_2b = 0.6;
			this.RbtDa.Lof_oarm = 0;
		}
	}


}
