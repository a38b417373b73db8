using RobotInterface;
		using RobotCalc;


		namespace SELVATEC {
			
			/// <summary>
			/// Fixed data for the SELVATEC6600-175/2.80 only; every value here is read by the shared
			/// RobotCalc engine, so changing one changes the allowed payload and tool results for
			/// this model.
			/// </summary>
			public class SELVATEC6600_175_280_Robot : RobotCalc.RobotCalc 	{


			//This constructor is used with position calculations
			public SELVATEC6600_175_280_Robot() : base() {
				//The name of the robot using this constructor

				_rbInfo = "SELVATEC6600-175/2.80";


				
				//################################## ROBOT ARM #####################################################

				//Length of tilting part of hand
				RbtDa.L_tilthus = 0.2;

				//Inertia relative rotation axis 4
				RbtDa.T4_stat = 1200.87153;
				//Inertia relative rotation axis 5
				RbtDa.T5a_stat = 1200.87153;
				//Inertia relative rotation axis 6
				RbtDa.T6b_stat = 529.28;
				// Axis 6 has a b and a c value; the c value differs from T6b_stat by 598.04 -
				// 529.28 = 68.76 kgm2, and the comment says the c value includes tool inertia.
				RbtDa.T6c_stat = 598.04;	// Including tool inertia 50 kgm2

				//Accelerations for max load
				RbtDa.Acc5a = 8;  // [rad/s2]
				// Acc6b and Acc6c set different axis 6 accelerations for the same maximum load.
				RbtDa.Acc6b = 8;  // [rad/s2]
				RbtDa.Acc6c = 11;  // [rad/s2]

				//Angle between the wrist's y-axis and the arm to which the wrist is axially connected
				RbtDa.phi5 = 45;

				//Inertia of counterweight in rot axis 1
				RbtDa.J0_xy = 15;
				//Inertia of counterweight in rot axis 2 and 3
				RbtDa.J0_z = 15;

				//Inertia at rotation axis 5 due to max load in wrist
				RbtDa.T5a_acc = 1704.6;
				//Inertia at rotation axis 6 due to max load in wrist
				RbtDa.T6b_acc = 637.12;
				// Same pairing as the static values: 838.67 - 637.12 = 201.55 kgm2 above T6b_acc.
				RbtDa.T6c_acc = 838.67;	// Including tool inertia 50 kgm2

				//Angle between upper arm and arm 3
				RbtDa.phi3 = 15;
				//length arm 3
				RbtDa.L3 = 1.396;
				//Torque on wrist center due to bending of arm due to full load in arm
				RbtDa.T3_arm = 1776.29;
				//Torque on wrist center due to bending of arm at no movements
				RbtDa.T3_arm_limit = 0;
				//Max torque on wrist center due to bending of arm
				RbtDa.T3_max = 5450.23;

				//Upper arm length
				RbtDa.L_uarm = 1.075;


				//Angle between horizontal level and current direction of upper arm
				RbtDa.phi2a = 28;
				//Torque on axis 2 due to gravity, when upper arm is horizontal
				RbtDa.T2a_damp = -3197.4;
				//Torque on axis 2 due to steady load in arm
				RbtDa.T2a_arm = 4059.63;
				//Torque on axis 2 due to steady load in arm at no movements
				RbtDa.T2a_arm_limit = 0;
				//Total torque on axis 2 due to payload in arm
				RbtDa.T2a_max = 5590.72;

				//Angle between horizontal level and current direction of upper arm
				RbtDa.phi2b = -65;
				//Torque on axis 2 due to gravity, when upper arm is horizontal
				RbtDa.T2b_damp = 6929.1;
				//Torque on axis 2 due to steady load in arm
				RbtDa.T2b_arm = -2810.56;
				//Torque on axis 2 due to steady load in arm at no movements
				RbtDa.T2b_arm_limit = 0;
				//Total torque on axis 2 due to payload in arm
				RbtDa.T2b_max = 6006.76;

				//Max torque on axis 2
				RbtDa.T2_max = 6006.76;

				//##################################  WRIST  #######################################################

				//Max movement of axis 5. At -45 deg on axis 5, axis 6 can only rotate +-90 degrees.
				RbtDa.J5_max = 250;

				//Max rotation of axis 6, if ax.5 is at 0 deg.
				RbtDa.J6_max = 185;

				// Max 'store mode' value, from this number to current value is maxpayload presented.
				RbtDa.THW_max =  205; 
				// Min 'store mode' value, from min to rated value for TOOL+WORKOBJECT is maxpayload 
				// NOTE: for limited load bending program, Robdatarec.THW_min=-1 shall be used.
				RbtDa.THW_min = 30;

				// The wrist THW values at 0, 5 and 20 are set to zero for this model.
				RbtDa.wrist_THW_max_0 = 0;
				RbtDa.wrist_THW_max_5 = 0;
				RbtDa.wrist_THW_max_20 = 0;

				//If angle phi5 < wrist_phi_min, overloading may occur.
				RbtDa.wrist_phi_min = 0.01745;   //One rad = 57 degrees, so 0.01745 rad = 1 degree.

				//Max wrist moment for full load tilting
				RbtDa.wrist_Mmax_tilt = 245;
				//Moment of inertia in wrist at moving axis 6 due to maximal tilting load
				RbtDa.wrist_T6_tilt = 529.28;
				//Moment of inertia in wrist at moving axis 5 due to maximal tilting load
				RbtDa.wrist_T5_tilt = 1200.87153;
				//Moment of inertia in wrist at moving axis 3 due to maximal tilting load
				RbtDa.wrist_T3_tilt = 3673.94;
				//Moment of inertia in wrist at moving axis 2.1 due to maximal tilting load
				RbtDa.wrist_T2a_tilt = 4728.49;
				//Moment of inertia in wrist at moving axis 2.2 due to maximal tilting load
				RbtDa.wrist_T2b_tilt = 1888.22;
				//Max moment of the wrists centroid for maximule load of 245 kgm
				RbtDa.wrist_Mcent_max = 1080.78;  //Nm

				//Moment of inertia in wrist at moving axis 5 ALWAYS
				RbtDa.wrist_Tacc5_tilt = 1704.601706;
				//Moment of inertia in wrist at moving axis 6 ALWAYS
				RbtDa.wrist_Tacc6_tilt = 637.1242645;
				//Max length of wrist tooltip from axis 5
				RbtDa.wrist_reach = 2.8;


				// Max axis 5 speed acceleration at load increase
				RbtDa.wrist_hast_ax1 = 100;
				// Reduction of max accel/hast with load increase
				RbtDa.wrist_hast_procent = 1;
				// Jlimit's increase if total payload < max allowed
				RbtDa.wrist_Jlimit_5 = 275;
				// Axis 6 gets a lower raised limit than axis 5 (250 against 275) when total
				// payload is below the maximum.
				RbtDa.wrist_Jlimit_6 = 250;

				//Accelerations for max load
				RbtDa.wrist_acc5_tilt = 2.92;  // [rad/s2]
				// These tilt accelerations are far below Acc5a and Acc6b above (2.92 and 2.0
				// against 8 rad/s2).
				RbtDa.wrist_acc6_tilt = 2.0;  // [rad/s2]

				// These repeat phi2a and phi2b above; keep both pairs equal when either is
				// changed.
				RbtDa.wrist_phi2a = 28;
				RbtDa.wrist_phi2b = -65;
				// Close to L3 = 1.396 but not equal to it, so L3 and wrist_L3_2b are kept as
				// separate values.
				RbtDa.wrist_L3_2b = 1.404;

			}
		}
		
		}
