/*
 * Assigns a fixed set of numeric parameters for one robot model to the RbtDa object inherited from
 * RobotCalc, all inside the constructor, so every new instance starts with the same values.
 * Several values repeat others and must be changed together.
 */
using System;
using RobotCalcPST;
using RobotInterface;

namespace SELVATEC
{
    public class SELVATEC2400_16_150_Robot : RobotCalc
    {
        /// <summary>
        /// This is the class's only constructor and it takes no arguments, so no instance can be
        /// built with different model data.
        /// </summary>
        public SELVATEC2400_16_150_Robot()
        {
            _rbInfo = "SELVATEC2400-16/1.5";

            RbtDa.L_tilthus = 0.085;

            RbtDa.T5a_stat = 33.354;
            RbtDa.T6b_stat = 15.696;
            RbtDa.T6c_stat = 15.696;
            RbtDa.Acc5a = 55.0;
            RbtDa.Acc6b = 11.0;
            RbtDa.Acc6c = 11.0;
            RbtDa.phi5 = 45.0;
            RbtDa.J0_xy = 0.060;
            RbtDa.J0_z = 0.060;

            // These hold the same numbers as wrist_Tacc5_tilt and wrist_Tacc6_tilt below; changing
            // one without the other leaves the two sets disagreeing.
            RbtDa.T5a_acc = 66.6223395796961;
            RbtDa.T6b_acc = 13.5187480375041;
            RbtDa.T6c_acc = 13.5187480375041;

            RbtDa.phi3 = 24.0;
            RbtDa.L3 = 0.74463626733539653;

            RbtDa.T3_arm = 118.68798841628409;
            RbtDa.T3_arm_limit = 0.0;
            RbtDa.T3_max = 327.33346994754203;

            RbtDa.L_uarm = 0.705;

            RbtDa.phi2a = 90.0;
            RbtDa.T2a_damp = 0.0;
            RbtDa.T2a_arm = 476.6448465;
            RbtDa.T2a_arm_limit = 0.0;
            RbtDa.T2a_max = 684.1263465;

            RbtDa.phi2b = 80.0;
            RbtDa.T2b_damp = 0.0;
            RbtDa.T2b_arm = 471.09612656224;
            RbtDa.T2b_arm_limit = 0.0;
            RbtDa.T2b_max = 675.42551636884199;

            // Equals T2a_max, which is the larger of T2a_max (684.13) and T2b_max (675.43).
            RbtDa.T2_max = 684.1263465;

            // These match wrist_Jlimit_5 and wrist_Jlimit_6 below.
            RbtDa.J5_max = 1.85;
            RbtDa.J6_max = 1.05;
            RbtDa.THW_max = 20.0;
            RbtDa.THW_min = 2.000;


            RbtDa.wrist_THW_max_0 = 0.0;
            RbtDa.wrist_THW_max_5 = 0.0;
            RbtDa.wrist_THW_max_20 = 0.0;
            // Math.PI / 180 is one degree in radians (about 0.01745), unlike phi2a, phi3 and phi5,
            // which are written as plain numbers such as 90 and 45.
            RbtDa.wrist_phi_min = Math.PI / 180.0;
            RbtDa.wrist_Mmax_tilt = 20.0;

            // These repeat T6b_stat and T5a_stat.
            RbtDa.wrist_T6_tilt = 15.696;
            RbtDa.wrist_T5_tilt = 33.354;
            RbtDa.wrist_T3_tilt = 208.64548153125799;
            RbtDa.wrist_T2a_tilt = 207.48149999999999;
            RbtDa.wrist_T2b_tilt = 204.329389806602;
            RbtDa.wrist_Mcent_max = 0.0;

            RbtDa.wrist_Tacc5_tilt = 66.6223395796961;
            RbtDa.wrist_Tacc6_tilt = 13.5187480375041;

            RbtDa.wrist_reach = 1.55;
            RbtDa.wrist_hast_ax1 = 152.8;
            RbtDa.wrist_hast_procent = 0.8;
            RbtDa.wrist_Jlimit_5 = 1.85;
            RbtDa.wrist_Jlimit_6 = 1.05;
            RbtDa.wrist_acc5_tilt = 20.0;
            RbtDa.wrist_acc6_tilt = 2.0;
            // These repeat phi2a and phi2b above.
            RbtDa.wrist_phi2a = 90.0;
            RbtDa.wrist_phi2b = 80.0;
            RbtDa.wrist_L3_2b = 0.69433342775940605;


            RbtDa.T4_stat = 35.7084;
            RbtDa.Lof_oarm = 0.135;
        }
    }
}
