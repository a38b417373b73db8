using System;
using RobotCalc;
using RobotInterface;

namespace SELVATEC
{
    /// <summary>
    /// Fixed data for one arm model; the constructor only fills the inherited RbtDa record and
    /// _rbInfo, and holds no calculation logic of its own.
    /// </summary>
    public class SELVATEC1200_7_07_Robot : RobotCalc.RobotCalc
    {
        public SELVATEC1200_7_07_Robot()   // Constructor
        {

            // Text that identifies the model; keep it matching the data set below.
            this._rbInfo = "SELVATEC 1200 -7/0.7";

            RbtDa.L_tilthus = 0.082;                  // [m] Distance between the tilting and the housing axis
            RbtDa.T5a_stat = 12.49794;                // [Nm] Max static torque abow axis5 at max load
            RbtDa.T6b_stat = 5.56227;                 // [Nm] Max static torque abow axis6 at max load
            RbtDa.T6c_stat = 6.18030;                 // [Nm] Max static torque abow axis6 at max unsymmetrical load, brake torque axis 5
            RbtDa.Acc5a = 60;                       // [(rad/s),(rad/s^2),Value] Tilt axis angular velocity defining max acceleration
            RbtDa.Acc6b = 60;                       // [(rad/s),(rad/s^2),Value] Roll axis angular velocity defining max acceleration
            RbtDa.Acc6c = 60;                       // [(rad/s),(rad/s^2),Value] Roll axis angular velocity defining max acceleration at unsymmetrical load
            // Angles in this block are given in degrees, unlike wrist_phi_min below, which is
            // already in radians.
            RbtDa.phi5 = 45;                      // [Degree] Tilt axis angle at max angular acceleration
            RbtDa.J0_xy = 0.015;                      // [kgm^2] Turning moment of inertia of manipulator to rotation around horizontal axis
            RbtDa.J0_z = 0.015;                       // [kgm^2] Turning moment of inertia of manipulator to rotation around vertical axis
            // Keep equal to wrist_Tacc5_tilt; both hold the same tilt-axis acceleration torque.
            RbtDa.T5a_acc = 23.6494581248626;                 // [Nm] Tilt axis torque at max angular acceleration
            // Keep equal to wrist_Tacc6_tilt; both hold the same roll-axis acceleration torque.
            RbtDa.T6b_acc = 7.5887388357905;                  // [Nm] Roll ais torque at max angular acceleration
            RbtDa.T6c_acc = 8.67213203976722;                  // [Nm] Roll ais torque at max angular acceleration at unsymmetrical load
            RbtDa.phi3 = 6.8;                     //[Degree] Joint 3 angle at top position
            RbtDa.L3 = 0.353503860014267;            // [m] Length between lower and upper arm at top position
            RbtDa.T3_arm = 17.83353265808725;         // [Nm] Torque for shortening the arm
            RbtDa.T3_arm_limit = 0;                 // [Nm] Torque limit axis 3 at arm motion
            RbtDa.T3_max = 55.11183222153602;         // [Nm] Max torque abow axis3
            RbtDa.L_uarm = 0.350;                    // [m] Upper arm, distance from 2b to 3 (turning center)
            RbtDa.phi2a = 90;                     // [Degree] Joint 2 angle at start position for axis2a
            RbtDa.T2a_damp = 0;                     // [Nm] Motor damping force at brake ramp
            RbtDa.T2a_arm = 81.81729565808730;        // [Nm] Torque limit axis 2 at arm motion
            RbtDa.T2a_arm_limit = 0;                 // [Nm] Torque limit axis 2 at arm motion
            RbtDa.T2a_max = 144.1601452215360;        // [Nm] Max torque abow axis 2a
            RbtDa.phi2b = 90;                     // [Degree] Joint 2 angle at start position for axis2b
            RbtDa.T2b_damp = 0;                     // [Nm] Motor damping force at brake ramp
            RbtDa.T2b_arm = 81.98953505655690;        // [Nm] Torque limit axis 2 at arm motion
            RbtDa.T2b_arm_limit = 0;                 // [Nm] Torque limit axis 2 at arm motion
            RbtDa.T2b_max = 143.9612060284750;        // [Nm] Max torque abow axis 2b
            // Equals the larger of T2a_max and T2b_max (144.160 > 143.961), so change it whenever
            // either of them changes.
            RbtDa.T2_max = 144.1601452215360;         // [Nm] Max torque abow axis2
            // Keep equal to wrist_Jlimit_5 so the inertia limits used for axis 5 agree.
            RbtDa.J5_max = 0.450;                   // [kgm^2] Tilt axis Turning moment of inertia
            // Keep equal to wrist_Jlimit_6 so the inertia limits used for axis 6 agree.
            RbtDa.J6_max = 0.2;                     // [kgm^2] Roll axis Turning moment of inertia 
            RbtDa.THW_max = 7;                    // [kgm^2] Max tool load
            RbtDa.THW_min = 1;                    // [kgm^2] Min tool load (0.1)
            RbtDa.wrist_THW_max_0 = 0;                // [kgm^2] Max tool load at Center of Gravity 0m
            RbtDa.wrist_THW_max_5 = 0;                // [kgm^2] Max tool load at Center of Gravity 0.005m                                     
            RbtDa.wrist_THW_max_20 = 0;                // [kgm^2] Max tool load at Center of Gravity 0.02m - Hollow Wrist Cabled
            // Stored in radians, not degrees: 1.0 * PI / 180 is about 0.01745 rad. Any other
            // minimum angle must be converted the same way.
            RbtDa.wrist_phi_min = 1.0 * Math.PI / 180;                     // [Degree] Min angle of tilt axis to avoid jerky motion using Jog::Axis
            RbtDa.wrist_Mmax_tilt = 7.5;              // [NM] Max allowed bending moment at flange
            // Same value as T6b_stat; update both together.
            RbtDa.wrist_T6_tilt = 5.56227;                // [NM] Torque abow axis 6 for calc of wrist_acc5_tilt
            // Same value as T5a_stat and T4_stat; update all three together.
            RbtDa.wrist_T5_tilt = 12.49794;               // [NM] Torque abow axis 5 for calc of wrist_acc6_tilt
            RbtDa.wrist_T3_tilt = 37.27829956344883;               // [NM] Torque abow axis 3
            RbtDa.wrist_T2a_tilt = 62.34284956344883;               // [NM] Torque abow axis 2a
            RbtDa.wrist_T2b_tilt = 61.97167097191835;               // [NM] Torque abow axis 2b
            RbtDa.wrist_Mcent_max = 18;               // [NM] Max allowed bending moment without load
            RbtDa.wrist_Tacc5_tilt = 23.6494581248626;                // [NM] Torque abow axis 5 for calc of wrist_acc5_tilt
            RbtDa.wrist_Tacc6_tilt = 7.5887388357905;                // [NM] Torque abow axis 6 for calc of wrist_acc5_tilt
            RbtDa.wrist_reach = 0.7;                  // [m] Wrist reach 
            RbtDa.wrist_hast_ax1 = 288;                 // [Degree/s] Robot hastighet på huvudaxel (1)
            // Axis 6 speed is this fraction of wrist_hast_ax1, for example 0.69 * 288 = 198.72
            // degrees per second.
            RbtDa.wrist_hast_procent = 0.69;                  // [ ] Proportion of hastaxel1 for axis 6
            RbtDa.wrist_Jlimit_5 = 0.45;                  // [kgm^2] Turning moment of inertia around the tilt axis 6
            RbtDa.wrist_Jlimit_6 = 0.2;                  // [kgm^2] Turning moment of inertia around the COG of the Tool
            RbtDa.wrist_acc5_tilt = 1;                  // [Value] Tilt axis angular velocity defining acceleration reduction
            RbtDa.wrist_acc6_tilt = 2;                  // [Value] Roll axis angular velocity defining acceleration reduction
            RbtDa.wrist_phi2a = 90;                 // [Degree] Joint 2 angle at start position for axis2a
            RbtDa.wrist_phi2b = 90;                 // [Degree] Joint 2 angle at start position for axis2b
            RbtDa.wrist_L3_2b = 0.346799550983347;               // [m] Length between lower and upper arm at top position
            // Set to the axis 5 static torque (T5a_stat), not to a separate axis 4 figure.
            RbtDa.T4_stat = 12.49794;                 // [Nm] Max torque abow axis4
            RbtDa.Lof_oarm = 0.042;                  // [m] Distance from tilt axis to tool coordinate system
        }
    }
}
