using RobotCalc;
using RobotInterface;

namespace SELVATEC
{
	public class SELVATEC6650_125_320_Robot : RobotCalc.RobotCalc
	{
		public SELVATEC6650_125_320_Robot()
		{
			_rbInfo = "SELVATEC6650-125/3.2";
			#region RobotData SELVATEC6650_125/3.2
			#region Base Tilted
			RbtDa.L_tilthus = 0.2;
			#endregion
			#region Torque limits SELVATEC6650_125_320_Robot
			// Torque limits EPS robot
			RbtDa.T4_stat = 1037.26035; // Nm
			RbtDa.T5a_stat = 1037.26035; // Nm
			RbtDa.T6b_stat = 476.91; // Nm
			RbtDa.T6c_stat = 526.36; // Nm

			RbtDa.Acc5a = 8;
			RbtDa.Acc6b = 8;
			RbtDa.Acc6c = 11;
			RbtDa.phi5 = 45; // Deg

			// Inertia bat & hand
			RbtDa.J0_xy = 15; // kgm2
			RbtDa.J0_z = 15; // kgm2
			#endregion
			#region Bend5_4 SELVATEC6650_125_320_Robot
			// Wrist torque
			RbtDa.T5a_acc = 1705.25;
			RbtDa.T6b_acc = 637.3;
			RbtDa.T6c_acc = 838.78;
            RbtDa.phi3 = 14; // Deg
			RbtDa.L3 = 1.593; // m
			#endregion
			#region Torque limits arm SELVATEC6650_125_320_Robot
			// Torque limits arm axis 3 SELVATEC6650_125/3.2
			RbtDa.T3_arm = 2087.09;
			RbtDa.T3_arm_limit = 0;
			RbtDa.T3_max = 5003.15;

			// Torque limits arm axis 2 SELVATEC6650_125/3.2
			RbtDa.L_uarm = 1.28;
			RbtDa.phi2a = 26; // Deg
			RbtDa.T2a_damp = -3618;
			RbtDa.T2a_arm = 4778.37;
			RbtDa.T2a_arm_limit = 0;
			RbtDa.T2a_max = 5001.74;

			// Second axis 2 check position, on the opposite side from phi2a; each position has its
			// own damping, arm torque and maximum.
			RbtDa.phi2b = -65; // Deg
			RbtDa.T2b_damp = 7774.9;
			RbtDa.T2b_arm = -3672.92;
			RbtDa.T2b_arm_limit = 0;
			RbtDa.T2b_max = 5595.86;

			// The overall axis 2 limit equals the larger of the two per-position limits:
			// max(5001.74, 5595.86) = 5595.86 Nm, so it must be updated with T2a_max or T2b_max.
			RbtDa.T2_max = 5595.86;
			#endregion

			#region Wrist limits SELVATEC6650_125_320_Robot
			// Joint limits, axis 5 & 6 SELVATEC6650-125/3.2
			RbtDa.J5_max = 250.0;
			RbtDa.J6_max = 185.0;

			// Tilt limit, (wrist down) SELVATEC6650_125/3.2 
			RbtDa.THW_max = 150.0;
			RbtDa.THW_min = 30.0; // Deg

			// Max torque in Z when bowl arm is at horizontal position, 
			// calc for 500 mm from axis 5 center SELVATEC6650_125/3.2 
			RbtDa.wrist_THW_max_0 = 0.0;
			RbtDa.wrist_THW_max_5 = 0.0;
			RbtDa.wrist_THW_max_20 = 0.0;

			// Minimum bend angle 5
			RbtDa.wrist_phi_min = 0.01745; // Rad 1 Deg

			// Tilted Wrist, max moment in any direction  1.5*T4_stat SELVATEC6650_125/3.2 
			RbtDa.wrist_Mmax_tilt = 180.0; // kNm

			// Reference torque for Tilted Wrist SELVATEC6650_125/3.2 
			RbtDa.wrist_T6_tilt = 476.91; // kNm
			// Equal to T6b_stat above; keep both in step when either changes.
			RbtDa.wrist_T5_tilt = 1324.581467; // kNm

			// Reference torque for T3 & T2, Tilted Wrist
			RbtDa.wrist_T3_tilt = 3130.32; // kNm
			RbtDa.wrist_T2a_tilt = 3941.21; // kNm
			RbtDa.wrist_T2b_tilt = 1762.78; // kNm

			// Reference torque const axis 1 
			RbtDa.wrist_Mcent_max = 1192.12; // kNm

			// Acc- torque axis 5 & 6 Tilted Wrist
			RbtDa.wrist_Tacc5_tilt = 1705.254987; // Nm
			// These repeat T5a_acc (1705.25) and T6b_acc (637.3) to more decimals; change them
			// together.
			RbtDa.wrist_Tacc6_tilt = 637.2984824; // Nm
			// SELVATEC6650_125/3.2
			RbtDa.wrist_reach = 3.2;
			RbtDa.wrist_hast_ax1 = 110.0; // Deg/s
			RbtDa.wrist_hast_procent = 1;
			RbtDa.wrist_Jlimit_5 = 275.0;
			RbtDa.wrist_Jlimit_6 = 250.0;
			RbtDa.wrist_acc5_tilt = 1.75; // rad/s2
			RbtDa.wrist_acc6_tilt = 2.00; // rad/s2
			#endregion
			#region Copy common data to wrist
			// These copies read phi2a and phi2b, so they must stay after those values are set
			// above; moving them earlier would copy stale values.
			RbtDa.wrist_phi2a = RbtDa.phi2a; // Deg 
			RbtDa.wrist_phi2b = RbtDa.phi2b; // Deg
			// Axis 3 arm length plus 10 mm: 1.593 m + 0.010 m = 1.603 m.
			RbtDa.wrist_L3_2b = 1.603; // m 6500-150/2.8, 6500-135/3.0, 6500-135/3.45: 1.593+10 mm
			#endregion
			#endregion
		}
	}
}
