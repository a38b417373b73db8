/*
 * Defines one fixed robot model by subclassing the RobotCalc calculator and, in its parameterless
 * constructor, filling the inherited RbtDa parameter set and the _rbInfo label with constant
 * values. The class adds no methods of its own.
 */
using RobotInterface;
using RobotCalc;
namespace SELVATEC
{
	public class SELVATEC6700Inv_LeanID_210_290_Robot : RobotCalc.RobotCalc 
	{
		#region Constructers
		/// <summary>
		/// base() runs before this body, so each assignment below overrides whatever the base
		/// constructor stored in that field.
		/// </summary>
		public SELVATEC6700Inv_LeanID_210_290_Robot():base()
		{
			
			_rbInfo = "SELVATEC 6700Inv-210/2.90 LeanID"; 
			this.RbtDa.L_tilthus = 0.38;
			this.RbtDa.T5a_stat = 1648.022;
			this.RbtDa.T6b_stat = 692.78;
			this.RbtDa.T6c_stat = 783.798;
			this.RbtDa.Acc5a = 6.0;
			this.RbtDa.Acc6b = 6.0;
			this.RbtDa.Acc6c = 8.0;
			this.RbtDa.phi5 = 45.0;
			this.RbtDa.J0_xy = 25.0;
			this.RbtDa.J0_z = 25.0;
			this.RbtDa.T5a_acc = 2240.638;
			this.RbtDa.T6b_acc = 803.382;
			this.RbtDa.T6c_acc = 1033.296;
			this.RbtDa.phi3 = 12.0;
			this.RbtDa.L3 = 1.472123;
			this.RbtDa.T3_arm = 2108.1262;
			this.RbtDa.T3_arm_limit = 0.0;
			this.RbtDa.T3_max = 6700.651;
			this.RbtDa.L_uarm = 1.145;
			this.RbtDa.phi2a = 65.0;
			this.RbtDa.T2a_damp = -7495.7;
			this.RbtDa.T2a_arm = 7504.963;
			this.RbtDa.T2a_arm_limit = 0.0;
			this.RbtDa.T2a_max = 7033.318;
			this.RbtDa.phi2b = -36.0;
			this.RbtDa.T2b_damp = 6336.2;
			this.RbtDa.T2b_arm = -1326.2255;
			this.RbtDa.T2b_arm_limit = -74.3;
			this.RbtDa.T2b_max = 8025.531;
			// T2_max holds the same value as T2b_max, which is the larger of T2a_max and T2b_max
			// here.
			this.RbtDa.T2_max = 8025.531;
			this.RbtDa.J5_max = 325.0;
			this.RbtDa.J6_max = 225.0;
			this.RbtDa.THW_max = 230.0;
			this.RbtDa.THW_min = 40.0;
			this.RbtDa.wrist_THW_max_0 = 0.0;
			this.RbtDa.wrist_THW_max_5 = 0.0;
			this.RbtDa.wrist_THW_max_20 = 0.0;
			this.RbtDa.wrist_phi_min = 0.017453;
			this.RbtDa.wrist_Mmax_tilt = 270.0;
			// wrist_T6_tilt and wrist_T5_tilt repeat T6b_stat and T5a_stat, and wrist_Tacc5_tilt
			// and wrist_Tacc6_tilt below repeat T5a_acc and T6b_acc.
			this.RbtDa.wrist_T6_tilt = 692.78;
			this.RbtDa.wrist_T5_tilt = 1648.022;
			this.RbtDa.wrist_T3_tilt = 4592.524;
			this.RbtDa.wrist_T2a_tilt = 7024.055;
			this.RbtDa.wrist_T2b_tilt = 3015.557;
			this.RbtDa.wrist_Mcent_max = 1483.22;
			this.RbtDa.wrist_Tacc5_tilt = 2240.638;
			this.RbtDa.wrist_Tacc6_tilt = 803.382;
			this.RbtDa.wrist_reach = 2.86;
			this.RbtDa.wrist_hast_ax1 = 100.0;
			this.RbtDa.wrist_hast_procent = 1.0;
			this.RbtDa.wrist_Jlimit_5 = 360.0;
			this.RbtDa.wrist_Jlimit_6 = 320.0;
			this.RbtDa.wrist_acc5_tilt = 1.22;
			this.RbtDa.wrist_acc6_tilt = 2.0;
			// wrist_phi2a, wrist_phi2b and wrist_L3_2b repeat phi2a, phi2b and L3 set above.
			this.RbtDa.wrist_phi2a = 65.0;
			this.RbtDa.wrist_phi2b = -36.0;
			this.RbtDa.wrist_L3_2b = 1.472123;
			this.RbtDa.T4_stat = 1670.377;
			this.RbtDa.Lof_oarm = 0.2;
		}
		#endregion
	}
}
