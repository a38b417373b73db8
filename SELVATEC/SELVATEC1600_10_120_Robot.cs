using RobotInterface;
using RobotCalc;

namespace SELVATEC
{
  /// <summary>
  /// RobotCalc program for SELVATEC 1600_10_120 manipulator.
  /// </summary>
  public class SELVATEC1600_10_120_Robot : RobotCalc.RobotCalc
  {
    #region constructor -------------------------------------------------------------
    /// <summary>
    /// Every RbtDa value for this model is set here once, after the base constructor has run.
    /// </summary>
    public SELVATEC1600_10_120_Robot()
      : base()
    {
      _rbInfo = "SELVATEC1600-10/1.2";            // This information will be displayed on the DUT user interface.
      #region robot parameters

      // The values below must stay consistent with each other: several are sums or copies of
      // others, so changing one means updating the values derived from it.
      RbtDa.L_tilthus = 0.0649999999999999;
      RbtDa.T5a_stat = 13.9302;              // Torque (Nm) at max speed around axis 5, stationary condition
      RbtDa.T6b_stat = 5.886;                // Torque (Nm) at max speed around axis 6, stationary condition
      RbtDa.T6c_stat = 6.4746;               // Torque (Nm) at max speed around axis 6, stationary condition
      RbtDa.Acc5a = 40;                      // Max acceleration force on axis five (m/s²)
      RbtDa.Acc6b = 40;                      // Max acceleration force on axis six (m/s²)
      RbtDa.Acc6c = 40;                      // Max acceleration force on axis six (m/s²)
      RbtDa.phi5 = 45;                       // The load's centre of gravity's offset on the sixth axle
      RbtDa.J0_xy = 0.02;                    // kgm²  
      RbtDa.J0_z = 0.02;                     // kgm²  

      RbtDa.T5a_acc = 18.7157388832848;      // Additional torque (Nm) needed for acceleration around axis 5
      RbtDa.T6b_acc = 6.40203051406402;      // Additional torque (Nm) needed for acceleration around axis 6
      RbtDa.T6c_acc = 7.12063356547042;      // Additional torque (Nm) needed for acceleration around axis 6

      RbtDa.phi3 = 5;                        // Arm three's angle towards the horizontal plane in home position (degree)
      RbtDa.L3 = 0.597716818855047;          // Length of arm three in metres
      RbtDa.T3_arm = 42.5784060798207;       // Torque registered in the arm
      RbtDa.T3_arm_limit = 0;                // Diffrence between torque registered and torque permitted (according to loss gravity load chart).
      // Gravity plus tilt on axis 3: T3_arm 42.5784 + wrist_T3_tilt 83.9390 = 126.5174.
      RbtDa.T3_max = 126.517426684456;       // Max torque registered in the arm

      RbtDa.L_uarm = 0.475;

      RbtDa.phi2a = 90;                      // Angle of arm 2, counted from home position down towards the feet of the robot.
      RbtDa.T2a_damp = 0;
      RbtDa.T2a_arm = 246.861078447321;
      RbtDa.T2a_arm_limit = 0;
      // Gravity plus tilt: T2a_arm 246.8611 + wrist_T2a_tilt 156.1651 = 403.0262.
      RbtDa.T2a_max = 403.026224051956;

      RbtDa.phi2b = 90;                      // Angle of arm 2, counted from home position down towards the feet of the robot.
      RbtDa.T2b_damp = 0;
      RbtDa.T2b_arm = 247.45889528415;       // Torque (Nm) from loading gravity
      RbtDa.T2b_arm_limit = 0;               // Diffrence between registered torque and torque permitted (according to loss gravity load chart).
      // Gravity plus tilt: T2b_arm 247.4589 + wrist_T2b_tilt 155.3168 = 402.7757.
      RbtDa.T2b_max = 402.77572028415;       // Max torque (Nm) registered on axis two. Gravity + tilt

      // The larger of T2a_max (403.0262) and T2b_max (402.7757), so it equals T2a_max. Update it
      // whenever either one changes.
      RbtDa.T2_max = 403.026224051956;       // Max torque (Nm) registered on axis two.

      RbtDa.J5_max = 0.6;                    // Maximum inertia moment axis 5. Towards arm 3.
      RbtDa.J6_max = 0.4;                    // Maximum inertia moment axis 6

      RbtDa.THW_max = 10.0;
      RbtDa.THW_min = 1.0;

      #region wrist
      RbtDa.wrist_THW_max_0 = 0;             // Max COG moment of inertia [Kgm²]
      RbtDa.wrist_THW_max_5 = 0;             // Max COG moment of inertia [Kgm²]
      RbtDa.wrist_THW_max_20 = 0;            // Max COG moment of inertia [Kgm²]
      // One degree expressed in radians (pi / 180).
      RbtDa.wrist_phi_min = 0.0174532925199433;  // Max off-set towards cog [radians]
      RbtDa.wrist_Mmax_tilt = 12;            // Maximum torque around WRIST.XYZ
      // This must match T6b_stat (5.886), and wrist_T5_tilt must match T5a_stat (13.9302).
      RbtDa.wrist_T6_tilt = 5.886;           // Redundancy variable (stationary torque registered on axis 6 due to tilt)
      RbtDa.wrist_T5_tilt = 13.9302;         // Redundancy variable (stationary torque registered on axis 5 due to tilt)
      RbtDa.wrist_T3_tilt = 83.9390206046351;
      RbtDa.wrist_T2a_tilt = 156.165145604635;
      RbtDa.wrist_T2b_tilt = 155.316825;

      RbtDa.wrist_Mcent_max = 12.53718;
      // These copy T5a_acc and T6b_acc. Keep them identical to those values.
      RbtDa.wrist_Tacc5_tilt = 18.7157388832848;
      RbtDa.wrist_Tacc6_tilt = 6.40203051406402;
      #endregion

      #region wrist horizontal off-set
      RbtDa.wrist_reach = 1.2;
      RbtDa.wrist_hast_ax1 = 180;
      RbtDa.wrist_hast_procent = 0.77;
      RbtDa.wrist_Jlimit_5 = 0.65;
      RbtDa.wrist_Jlimit_6 = 0.48;

      RbtDa.wrist_acc5_tilt = 1;
      RbtDa.wrist_acc6_tilt = 1;

      RbtDa.wrist_phi2a = 90;
      RbtDa.wrist_phi2b = 90;


      RbtDa.wrist_L3_2b = 0.6;
      #endregion wrist horizontal off-set

      RbtDa.T4_stat = 14.4207;
      RbtDa.Lof_oarm = 0;

      #endregion
    }
    #endregion constructor ---------------------------------------------------------
  }
}
